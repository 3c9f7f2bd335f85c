namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// How a comment statement is written.
    /// </summary>
    public enum CCodeCommentStyle
    {
        /// <summary>
        /// One <c>/* line */</c> per line of text.
        /// </summary>
        Line,

        /// <summary>
        /// A comment block <c>/* ... */</c> over several lines.
        /// </summary>
        Block
    }
}
