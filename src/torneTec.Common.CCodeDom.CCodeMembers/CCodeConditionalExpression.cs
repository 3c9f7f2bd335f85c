using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A conditional expression <c>condition ? whenTrue : whenFalse</c>.
    /// </summary>
    public class CCodeConditionalExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The condition.
        /// </summary>
        private readonly ICCodeExpression condition;

        /// <summary>
        /// The value when the condition holds.
        /// </summary>
        private readonly ICCodeExpression whenTrue;

        /// <summary>
        /// The value otherwise.
        /// </summary>
        private readonly ICCodeExpression whenFalse;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeConditionalExpression"/> class.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="whenTrue">The value when the condition holds.</param>
        /// <param name="whenFalse">The value otherwise.</param>
        public CCodeConditionalExpression(ICCodeExpression condition, ICCodeExpression whenTrue, ICCodeExpression whenFalse)
        {
            this.condition = condition;
            this.whenTrue = whenTrue;
            this.whenFalse = whenFalse;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            get { return CCodeExpressionFormatter.Conditional; }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string Render()
        {
            int operand = CCodeExpressionFormatter.Conditional + 1;
            return CCodeExpressionFormatter.Operand(this.condition, operand) + " ? "
                + CCodeExpressionFormatter.Operand(this.whenTrue, operand) + " : "
                + CCodeExpressionFormatter.Operand(this.whenFalse, CCodeExpressionFormatter.Conditional);
        }

        #endregion
    }
}
