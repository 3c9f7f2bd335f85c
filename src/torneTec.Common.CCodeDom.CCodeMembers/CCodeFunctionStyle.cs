namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// How the parameter list of a function without parameters is written.
    /// </summary>
    public enum CCodeFunctionStyle
    {
        /// <summary>
        /// An empty list, <c>f()</c>.
        /// </summary>
        Default,

        /// <summary>
        /// A prototype saying there are no parameters, <c>f(void)</c>.
        /// </summary>
        Void
    }
}
