using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The loop <c>for (init; condition; increment) { ... }</c>.
    /// </summary>
    public class CCodeForStatement : CCodeStatement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the statement run before the loop.
        /// </summary>
        public ICCodeStatement InitStatement { get; set; }

        /// <summary>
        /// Gets or sets the condition checked before each pass.
        /// </summary>
        public ICCodeExpression Condition { get; set; }

        /// <summary>
        /// Gets or sets the statement run after each pass.
        /// </summary>
        public ICCodeStatement IncrementStatement { get; set; }

        /// <summary>
        /// Gets the statements of the loop body.
        /// </summary>
        public ICCodeBlockStatementsSection Statements { get; } = new CCodeStatementCollection();

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            string condition = this.Condition == null ? string.Empty : " " + CCodeExpressionFormatter.Render(this.Condition);
            string increment = this.IncrementStatement == null ? string.Empty : " " + RenderInline(this.IncrementStatement);
            writer.WriteLine("for (" + RenderInline(this.InitStatement) + ";" + condition + ";" + increment + ")");
            writer.WriteBlock(this.Statements);
        }

        /// <summary>
        /// Renders a statement of the loop header.
        /// </summary>
        /// <param name="statement">The statement, may be <c>null</c>.</param>
        /// <returns>The C text without semicolon.</returns>
        private static string RenderInline(ICCodeStatement statement)
        {
            return statement == null ? string.Empty : ((CCodeStatement)statement).RenderInline();
        }

        #endregion
    }
}
