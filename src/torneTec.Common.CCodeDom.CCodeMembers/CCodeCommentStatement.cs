using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A comment standing on its own.
    /// </summary>
    public class CCodeCommentStatement : CCodeStatement
    {
        #region Fields

        /// <summary>
        /// The comment style.
        /// </summary>
        private readonly CCodeCommentStyle style;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeCommentStatement"/> class.
        /// </summary>
        /// <param name="text">The comment text.</param>
        public CCodeCommentStatement(string text)
            : this(text, CCodeCommentStyle.Line)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeCommentStatement"/> class.
        /// </summary>
        /// <param name="text">The comment text.</param>
        /// <param name="style">The comment style.</param>
        public CCodeCommentStatement(string text, CCodeCommentStyle style)
        {
            this.Comment = text;
            this.style = style;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            if (this.style == CCodeCommentStyle.Block)
            {
                writer.WriteCommentBlock("/*", CCodeWriter.SplitLines(this.Comment));
            }
            else
            {
                writer.WriteComment(this.Comment);
            }
        }

        #endregion
    }
}
