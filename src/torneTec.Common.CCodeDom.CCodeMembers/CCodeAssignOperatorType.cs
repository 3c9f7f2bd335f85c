namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The assignment operators; callers spell them in more than one way (aliases of equal value).
    /// </summary>
    public enum CCodeAssignOperatorType
    {
        /// <summary>
        /// Plain assignment <c>=</c>.
        /// </summary>
        Assign,

        /// <summary>
        /// Plain assignment <c>=</c>.
        /// </summary>
        None = Assign,

        /// <summary>
        /// Or-assignment <c>|=</c>.
        /// </summary>
        LogicalOrAssign,

        /// <summary>
        /// Or-assignment <c>|=</c>.
        /// </summary>
        BITWISE_OR = LogicalOrAssign
    }
}
