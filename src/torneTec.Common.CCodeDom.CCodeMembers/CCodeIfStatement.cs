using System;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The statement <c>if (condition) { ... } else { ... }</c>; the else branch is written when it has statements.
    /// </summary>
    public class CCodeIfStatement : CCodeStatement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the condition.
        /// </summary>
        public ICCodeExpression Condition { get; set; }

        /// <summary>
        /// Gets the statements run when the condition holds.
        /// </summary>
        public ICCodeBlockStatementsSection TrueStatements { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the statements run otherwise.
        /// </summary>
        public ICCodeBlockStatementsSection FalseStatements { get; } = new CCodeStatementCollection();

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            if (this.Condition == null)
            {
                throw new InvalidOperationException("An if statement needs a condition.");
            }

            writer.WriteComment(this.Comment);
            writer.WriteLine("if (" + CCodeExpressionFormatter.Render(this.Condition) + ")");
            writer.WriteBlock(this.TrueStatements);
            if (this.FalseStatements.Count > 0)
            {
                writer.WriteLine("else");
                writer.WriteBlock(this.FalseStatements);
            }
        }

        #endregion
    }
}
