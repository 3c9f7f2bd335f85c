using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The statement <c>x++;</c> or <c>x--;</c>.
    /// </summary>
    public class CCodePostfixStatement : CCodeStatement
    {
        #region Fields

        /// <summary>
        /// The operand.
        /// </summary>
        private readonly ICCodeExpression operand;

        /// <summary>
        /// The operator.
        /// </summary>
        private readonly CCodePostfixOperatorType operatorType;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodePostfixStatement"/> class.
        /// </summary>
        /// <param name="operand">The operand.</param>
        /// <param name="operatorType">The operator.</param>
        public CCodePostfixStatement(ICCodeExpression operand, CCodePostfixOperatorType operatorType)
        {
            this.operand = operand;
            this.operatorType = operatorType;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string RenderInline()
        {
            string operatorText = this.operatorType == CCodePostfixOperatorType.Increment ? "++" : "--";
            return CCodeExpressionFormatter.Operand(this.operand, CCodeExpressionFormatter.Postfix) + operatorText;
        }

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine(this.RenderInline() + ";");
        }

        #endregion
    }
}
