using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A case <c>case label: ...</c> of a switch statement; with local definitions its body is a block <c>{ ... }</c>.
    /// </summary>
    public class CCodeSwitchCase : CCodeStatement
    {
        #region Fields

        /// <summary>
        /// The case label.
        /// </summary>
        private readonly ICCodeExpression label;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeSwitchCase"/> class and adds it to the cases of its switch statement.
        /// </summary>
        /// <param name="owner">The switch statement.</param>
        /// <param name="label">The case label: an expression or a value.</param>
        public CCodeSwitchCase(CCodeSwitchStatement owner, object label)
        {
            this.label = CCodeExpressionFormatter.ToExpression(label);
            owner.Cases.Add(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the local definitions of the case.
        /// </summary>
        public ICCodeBlockStatementsSection Definitions { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the statements of the case.
        /// </summary>
        public ICCodeBlockStatementsSection Statements { get; } = new CCodeStatementCollection();

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            this.Write(writer, false);
        }

        /// <summary>
        /// Writes the case.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="needsStatement">Whether a case without statements must get one (<c>break;</c>).</param>
        internal void Write(CCodeWriter writer, bool needsStatement)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine("case " + CCodeExpressionFormatter.Render(this.label) + ":");
            if (this.Definitions.Count > 0)
            {
                // A declaration may not follow a label directly, so the case gets a block of its own.
                writer.WriteLine("{");
                writer.Indent();
                writer.WriteStatements(this.Definitions);
                writer.WriteStatements(this.Statements);
                writer.Unindent();
                writer.WriteLine("}");
                return;
            }

            writer.Indent();
            writer.WriteStatements(this.Statements);
            if (needsStatement && this.Statements.Count == 0)
            {
                writer.WriteLine("break;");
            }

            writer.Unindent();
        }

        #endregion
    }
}
