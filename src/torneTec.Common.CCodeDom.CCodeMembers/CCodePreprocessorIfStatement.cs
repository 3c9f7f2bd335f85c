using System;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A conditional section <c>#if condition ... #else ... #endif</c>; <c>#else</c> is written when its part has statements.
    /// </summary>
    public class CCodePreprocessorIfStatement : CCodeStatement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the condition.
        /// </summary>
        public ICCodeExpression Condition { get; set; }

        /// <summary>
        /// Gets the statements taken when the condition holds.
        /// </summary>
        public ICCodeStatementCollection TrueStatements { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the statements taken otherwise.
        /// </summary>
        public ICCodeStatementCollection FalseStatements { get; } = new CCodeStatementCollection();

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            if (this.Condition == null)
            {
                throw new InvalidOperationException("An #if directive needs a condition.");
            }

            writer.WriteComment(this.Comment);
            writer.WriteLine("#if (" + CCodeExpressionFormatter.Render(this.Condition) + ")");
            writer.WriteStatements(this.TrueStatements);
            if (this.FalseStatements.Count > 0)
            {
                writer.WriteLine("#else");
                writer.WriteStatements(this.FalseStatements);
            }

            writer.WriteLine("#endif");
        }

        #endregion
    }
}
