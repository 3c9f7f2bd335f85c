using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// An assignment <c>left = right;</c> or <c>left |= right;</c>.
    /// </summary>
    public class CCodeAssignStatement : CCodeStatement
    {
        #region Fields

        /// <summary>
        /// The assigned expression.
        /// </summary>
        private readonly ICCodeExpression left;

        /// <summary>
        /// The operator.
        /// </summary>
        private readonly CCodeAssignOperatorType operatorType;

        /// <summary>
        /// The assigned value.
        /// </summary>
        private readonly ICCodeExpression right;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeAssignStatement"/> class.
        /// </summary>
        /// <param name="left">The assigned expression.</param>
        /// <param name="operatorType">The operator.</param>
        /// <param name="right">The assigned value: an expression or a value.</param>
        public CCodeAssignStatement(ICCodeExpression left, CCodeAssignOperatorType operatorType, object right)
        {
            this.left = left;
            this.operatorType = operatorType;
            this.right = CCodeExpressionFormatter.ToExpression(right);
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string RenderInline()
        {
            string operatorText = this.operatorType == CCodeAssignOperatorType.LogicalOrAssign ? "|=" : "=";
            return CCodeExpressionFormatter.Render(this.left) + " " + operatorText + " " + CCodeExpressionFormatter.Render(this.right);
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
