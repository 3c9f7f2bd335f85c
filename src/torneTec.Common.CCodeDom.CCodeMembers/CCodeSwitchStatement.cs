using System;
using System.Collections.Generic;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The statement <c>switch (expression) { case ...: ... default: ... }</c>; <c>default</c> is written when it has statements.
    /// </summary>
    public class CCodeSwitchStatement : CCodeStatement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the expression switched on.
        /// </summary>
        public ICCodeExpression Expression { get; set; }

        /// <summary>
        /// Gets the cases; a <see cref="CCodeSwitchCase"/> adds itself here.
        /// </summary>
        public List<CCodeSwitchCase> Cases { get; } = new List<CCodeSwitchCase>();

        /// <summary>
        /// Gets the statements of the default case.
        /// </summary>
        public ICCodeBlockStatementsSection DefaultStatements { get; } = new CCodeStatementCollection();

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            if (this.Expression == null)
            {
                throw new InvalidOperationException("A switch statement needs an expression.");
            }

            writer.WriteComment(this.Comment);
            writer.WriteLine("switch (" + CCodeExpressionFormatter.Render(this.Expression) + ")");
            writer.WriteLine("{");
            writer.Indent();
            bool hasDefault = this.DefaultStatements.Count > 0;
            for (int index = 0; index < this.Cases.Count; index++)
            {
                // The last label of a switch must be followed by a statement.
                this.Cases[index].Write(writer, !hasDefault && index == this.Cases.Count - 1);
            }

            if (hasDefault)
            {
                writer.WriteLine("default:");
                writer.Indent();
                writer.WriteStatements(this.DefaultStatements);
                writer.Unindent();
            }

            writer.Unindent();
            writer.WriteLine("}");
        }

        #endregion
    }
}
