/*
 * Writes a break statement as one output line, with any statement comment written above it.
 */
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The statement <c>break;</c>.
    /// </summary>
    public class CCodeBreakStatement : CCodeStatement
    {
        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            // Written before the statement, so the comment comes first.
            writer.WriteComment(this.Comment);
            writer.WriteLine("break;");
        }

        #endregion
    }
}
