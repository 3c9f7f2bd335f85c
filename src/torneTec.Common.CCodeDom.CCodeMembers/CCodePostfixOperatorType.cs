namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The postfix operators.
    /// </summary>
    public enum CCodePostfixOperatorType
    {
        /// <summary>
        /// Increment <c>x++</c>.
        /// </summary>
        Increment,

        /// <summary>
        /// Decrement <c>x--</c>.
        /// </summary>
        Decrement
    }
}
