using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// C text written as it is.
    /// </summary>
    public class CCodeCustomStatement : CCodeStatement
    {
        #region Fields

        /// <summary>
        /// The text.
        /// </summary>
        private readonly string code;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeCustomStatement"/> class.
        /// </summary>
        /// <param name="code">The C text, complete with its semicolon.</param>
        public CCodeCustomStatement(string code)
        {
            this.code = code;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine(this.code);
        }

        #endregion
    }
}
