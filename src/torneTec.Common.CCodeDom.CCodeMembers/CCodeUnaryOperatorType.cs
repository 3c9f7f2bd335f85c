namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The unary operators; callers spell some in more than one way (aliases of equal value).
    /// </summary>
    public enum CCodeUnaryOperatorType
    {
        /// <summary>
        /// Address of, <c>&amp;x</c>.
        /// </summary>
        AddressOf,

        /// <summary>
        /// Address of, <c>&amp;x</c>.
        /// </summary>
        AddressReferenceOf = AddressOf,

        /// <summary>
        /// Indirection, <c>*p</c>.
        /// </summary>
        IndirectionPrefix,

        /// <summary>
        /// Logical negation, <c>!x</c>.
        /// </summary>
        Negation,

        /// <summary>
        /// Logical negation, <c>!x</c>.
        /// </summary>
        Not = Negation
    }
}
