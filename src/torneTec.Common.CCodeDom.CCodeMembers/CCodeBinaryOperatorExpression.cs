using System;
using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A binary operation <c>left op right</c>. Operands are put in parentheses where C precedence needs it and
    /// where a compiler with <c>-Wall</c> asks for them (mixed logical or bitwise operators, nested comparisons).
    /// </summary>
    public class CCodeBinaryOperatorExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The left operand.
        /// </summary>
        private readonly ICCodeExpression left;

        /// <summary>
        /// The operator.
        /// </summary>
        private readonly CCodeBinaryOperatorType operatorType;

        /// <summary>
        /// The right operand.
        /// </summary>
        private readonly ICCodeExpression right;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeBinaryOperatorExpression"/> class.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="operatorType">The operator.</param>
        /// <param name="right">The right operand: an expression or a value.</param>
        public CCodeBinaryOperatorExpression(ICCodeExpression left, CCodeBinaryOperatorType operatorType, object right)
        {
            this.left = left;
            this.operatorType = operatorType;
            this.right = CCodeExpressionFormatter.ToExpression(right);
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            get { return PrecedenceOf(this.operatorType); }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string Render()
        {
            return this.RenderOperand(this.left, false) + " " + OperatorText(this.operatorType) + " " + this.RenderOperand(this.right, true);
        }

        /// <summary>
        /// Gets the precedence of an operator.
        /// </summary>
        /// <param name="operatorType">The operator.</param>
        /// <returns>The precedence (higher binds tighter).</returns>
        private static int PrecedenceOf(CCodeBinaryOperatorType operatorType)
        {
            switch (operatorType)
            {
                case CCodeBinaryOperatorType.Multiply:
                case CCodeBinaryOperatorType.Divide:
                    return 13;
                case CCodeBinaryOperatorType.Add:
                case CCodeBinaryOperatorType.Subtract:
                    return 12;
                case CCodeBinaryOperatorType.GreaterThan:
                case CCodeBinaryOperatorType.LessThan:
                    return 10;
                case CCodeBinaryOperatorType.ValueEquality:
                case CCodeBinaryOperatorType.ValueInequality:
                    return 9;
                case CCodeBinaryOperatorType.BITWISE_AND:
                    return 8;
                case CCodeBinaryOperatorType.LogicalAnd:
                    return 5;
                case CCodeBinaryOperatorType.LogicalOr:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(operatorType), operatorType, "Unknown binary operator.");
            }
        }

        /// <summary>
        /// Gets the C text of an operator.
        /// </summary>
        /// <param name="operatorType">The operator.</param>
        /// <returns>The operator text.</returns>
        private static string OperatorText(CCodeBinaryOperatorType operatorType)
        {
            switch (operatorType)
            {
                case CCodeBinaryOperatorType.Multiply:
                    return "*";
                case CCodeBinaryOperatorType.Divide:
                    return "/";
                case CCodeBinaryOperatorType.Add:
                    return "+";
                case CCodeBinaryOperatorType.Subtract:
                    return "-";
                case CCodeBinaryOperatorType.GreaterThan:
                    return ">";
                case CCodeBinaryOperatorType.LessThan:
                    return "<";
                case CCodeBinaryOperatorType.ValueEquality:
                    return "==";
                case CCodeBinaryOperatorType.ValueInequality:
                    return "!=";
                case CCodeBinaryOperatorType.BITWISE_AND:
                    return "&";
                case CCodeBinaryOperatorType.LogicalAnd:
                    return "&&";
                case CCodeBinaryOperatorType.LogicalOr:
                    return "||";
                default:
                    throw new ArgumentOutOfRangeException(nameof(operatorType), operatorType, "Unknown binary operator.");
            }
        }

        /// <summary>
        /// Tells whether an operator is arithmetic.
        /// </summary>
        /// <param name="operatorType">The operator.</param>
        /// <returns><c>true</c> for + - * /.</returns>
        private static bool IsArithmetic(CCodeBinaryOperatorType operatorType)
        {
            return PrecedenceOf(operatorType) >= 12;
        }

        /// <summary>
        /// Tells whether an operator is a comparison.
        /// </summary>
        /// <param name="operatorType">The operator.</param>
        /// <returns><c>true</c> for == != &lt; &gt;.</returns>
        private static bool IsComparison(CCodeBinaryOperatorType operatorType)
        {
            int precedence = PrecedenceOf(operatorType);
            return precedence == 9 || precedence == 10;
        }

        /// <summary>
        /// Tells whether an operator is logical.
        /// </summary>
        /// <param name="operatorType">The operator.</param>
        /// <returns><c>true</c> for &amp;&amp; and ||.</returns>
        private static bool IsLogical(CCodeBinaryOperatorType operatorType)
        {
            return operatorType == CCodeBinaryOperatorType.LogicalAnd || operatorType == CCodeBinaryOperatorType.LogicalOr;
        }

        /// <summary>
        /// Renders an operand, in parentheses unless it surely binds as meant without them.
        /// </summary>
        /// <param name="operand">The operand.</param>
        /// <param name="isRight">Whether it is the right operand.</param>
        /// <returns>The C text of the operand.</returns>
        private string RenderOperand(ICCodeExpression operand, bool isRight)
        {
            if (!(operand is CCodeBinaryOperatorExpression inner))
            {
                return CCodeExpressionFormatter.Operand(operand, CCodeExpressionFormatter.Conditional + 1);
            }

            bool bare =
                (IsArithmetic(inner.operatorType) && inner.Precedence > this.Precedence && this.operatorType != CCodeBinaryOperatorType.BITWISE_AND)
                || (IsComparison(inner.operatorType) && IsLogical(this.operatorType))
                || (!isRight && inner.operatorType == this.operatorType);
            string text = inner.Render();
            return bare ? text : "(" + text + ")";
        }

        #endregion
    }
}
