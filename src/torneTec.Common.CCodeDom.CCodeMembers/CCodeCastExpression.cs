using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A cast <c>(type)expression</c>; a cast to an empty type reference writes the expression alone.
    /// </summary>
    public class CCodeCastExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The target type.
        /// </summary>
        private readonly CCodeTypeReference type;

        /// <summary>
        /// The expression cast.
        /// </summary>
        private readonly ICCodeExpression expression;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeCastExpression"/> class.
        /// </summary>
        /// <param name="type">The target type.</param>
        /// <param name="expression">The expression cast.</param>
        public CCodeCastExpression(CCodeTypeReference type, ICCodeExpression expression)
        {
            this.type = type;
            this.expression = expression;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            get { return this.HasType ? CCodeExpressionFormatter.Unary : CCodeExpressionFormatter.PrecedenceOf(this.expression); }
        }

        /// <summary>
        /// Gets a value indicating whether there is a type to cast to.
        /// </summary>
        private bool HasType
        {
            get { return this.type != null && this.type.Render().Length > 0; }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string Render()
        {
            if (!this.HasType)
            {
                return CCodeExpressionFormatter.Render(this.expression);
            }

            return "(" + this.type.Render() + ")" + CCodeExpressionFormatter.Operand(this.expression, CCodeExpressionFormatter.Unary);
        }

        #endregion
    }
}
