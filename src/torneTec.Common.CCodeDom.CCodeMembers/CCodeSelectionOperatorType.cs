namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// How a structure member is selected.
    /// </summary>
    public enum CCodeSelectionOperatorType
    {
        /// <summary>
        /// Member of a structure, <c>s.m</c>.
        /// </summary>
        Direct,

        /// <summary>
        /// Member of the structure pointed to, <c>p-&gt;m</c>.
        /// </summary>
        Pointer,

        /// <summary>
        /// Member of the structure pointed to, <c>p-&gt;m</c> (spelling used by the Com generator).
        /// </summary>
        True = Pointer
    }
}
