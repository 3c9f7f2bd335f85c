/*
 * Models a C prefix unary operation as an expression node that turns itself into C text. The
 * constructor stores the operator and operand, and nothing is checked until rendering. Render maps
 * the operator to its symbol, then hands the operand to CCodeExpressionFormatter.Operand together
 * with the unary precedence level.
 */
using System;
using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A unary operation <c>&amp;x</c>, <c>*p</c> or <c>!x</c>.
    /// </summary>
    public class CCodeUnaryOperatorExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The operator.
        /// </summary>
        private readonly CCodeUnaryOperatorType operatorType;

        /// <summary>
        /// The operand.
        /// </summary>
        private readonly ICCodeExpression operand;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeUnaryOperatorExpression"/> class.
        /// </summary>
        /// <param name="operatorType">The operator.</param>
        /// <param name="operand">The operand.</param>
        public CCodeUnaryOperatorExpression(CCodeUnaryOperatorType operatorType, ICCodeExpression operand)
        {
            this.operatorType = operatorType;
            this.operand = operand;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            // Reports the same unary level that Render passes for its operand.
            get { return CCodeExpressionFormatter.Unary; }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string Render()
        {
            string operatorText;
            // Each of the three enum values maps to one symbol. Any other value, such as an
            // integer cast to the enum, throws here rather than emitting text with no operator.
            switch (this.operatorType)
            {
                case CCodeUnaryOperatorType.AddressOf:
                    operatorText = "&";
                    break;
                case CCodeUnaryOperatorType.IndirectionPrefix:
                    operatorText = "*";
                    break;
                case CCodeUnaryOperatorType.Negation:
                    operatorText = "!";
                    break;
                default:
                    throw new InvalidOperationException("Unknown unary operator " + this.operatorType + ".");
            }

            // The symbol is joined with no space, so Negation over an operand rendered as "x"
            // gives "!x".
            return operatorText + CCodeExpressionFormatter.Operand(this.operand, CCodeExpressionFormatter.Unary);
        }

        #endregion
    }
}
