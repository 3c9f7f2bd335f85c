/*
 * Writes a single blank line through the writer, with no comment and no text.
 */
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// An empty line.
    /// </summary>
    public class CCodeEmptyStatement : CCodeStatement
    {
        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            // The statement's Comment is not written here.
            writer.WriteEmptyLine();
        }

        #endregion
    }
}
