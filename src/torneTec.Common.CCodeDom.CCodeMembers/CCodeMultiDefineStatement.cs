using System.Linq;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A group of macro definitions written as an aligned block below a common comment.
    /// </summary>
    public class CCodeMultiDefineStatement : CCodeStatement
    {
        #region Properties

        /// <summary>
        /// Gets the statements written before the comment of the group.
        /// </summary>
        public ICCodeStatementCollection PreStatements { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the definitions of the group.
        /// </summary>
        public ICCodeStatementCollection Defines { get; } = new CCodeStatementCollection();

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteStatements(this.PreStatements);
            writer.WriteComment(this.Comment);
            int nameWidth = this.Defines.OfType<CCodeDefineStatement>()
                .Where(define => define.Expression != null)
                .Select(define => define.Name.Length)
                .DefaultIfEmpty(0)
                .Max();
            foreach (ICCodeStatement statement in this.Defines)
            {
                if (statement is CCodeDefineStatement define)
                {
                    define.Write(writer, nameWidth);
                }
                else
                {
                    writer.WriteStatement(statement);
                }
            }
        }

        #endregion
    }
}
