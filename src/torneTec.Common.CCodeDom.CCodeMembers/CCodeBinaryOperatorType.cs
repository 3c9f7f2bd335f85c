namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The binary operators; callers spell several of them in more than one way (aliases of equal value).
    /// </summary>
    public enum CCodeBinaryOperatorType
    {
        /// <summary>
        /// Equality <c>==</c>.
        /// </summary>
        ValueEquality,

        /// <summary>
        /// Equality <c>==</c>.
        /// </summary>
        Equal = ValueEquality,

        /// <summary>
        /// Equality <c>==</c>.
        /// </summary>
        BOOLEAN_EQUALS = ValueEquality,

        /// <summary>
        /// Inequality <c>!=</c>.
        /// </summary>
        ValueInequality,

        /// <summary>
        /// Inequality <c>!=</c>.
        /// </summary>
        NOT_EQUAL = ValueInequality,

        /// <summary>
        /// Inequality <c>!=</c>.
        /// </summary>
        IDENTITY_INEQUALITY = ValueInequality,

        /// <summary>
        /// Greater than <c>&gt;</c>.
        /// </summary>
        GreaterThan,

        /// <summary>
        /// Less than <c>&lt;</c>.
        /// </summary>
        LessThan,

        /// <summary>
        /// Logical and <c>&amp;&amp;</c>.
        /// </summary>
        LogicalAnd,

        /// <summary>
        /// Logical and <c>&amp;&amp;</c>.
        /// </summary>
        BooleanAnd = LogicalAnd,

        /// <summary>
        /// Logical or <c>||</c>.
        /// </summary>
        LogicalOr,

        /// <summary>
        /// Bitwise and <c>&amp;</c>.
        /// </summary>
        BITWISE_AND,

        /// <summary>
        /// Addition <c>+</c>.
        /// </summary>
        Add,

        /// <summary>
        /// Subtraction <c>-</c>.
        /// </summary>
        Subtract,

        /// <summary>
        /// Multiplication <c>*</c>.
        /// </summary>
        Multiply,

        /// <summary>
        /// Division <c>/</c>.
        /// </summary>
        Divide
    }
}
