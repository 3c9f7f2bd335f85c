using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// An include directive <c>#include "file"</c>.
    /// </summary>
    public class CCodeIncludeStatement : CCodeStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeIncludeStatement"/> class.
        /// </summary>
        /// <param name="file">The included file, e.g. <c>Std_Types.h</c>.</param>
        public CCodeIncludeStatement(string file)
        {
            this.File = file;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the included file.
        /// </summary>
        internal string File { get; }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine("#include \"" + this.File + "\"");
        }

        #endregion
    }
}
