using System;
using System.Globalization;
using System.Text;
using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Common.CCodeDom.CCodeExpressions
{
    /// <summary>
    /// Turns C code expressions and plain values into C text: literals, operator precedence and parentheses.
    /// </summary>
    internal static class CCodeExpressionFormatter
    {
        #region Precedences

        /// <summary>
        /// Precedence of identifiers, literals and parenthesised expressions.
        /// </summary>
        internal const int Primary = 16;

        /// <summary>
        /// Precedence of calls, array indexers and member selections.
        /// </summary>
        internal const int Postfix = 15;

        /// <summary>
        /// Precedence of unary operators and casts.
        /// </summary>
        internal const int Unary = 14;

        /// <summary>
        /// Precedence of the conditional operator <c>?:</c>.
        /// </summary>
        internal const int Conditional = 3;

        #endregion

        #region Methods

        /// <summary>
        /// Renders an expression as C text.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>The C text; lines are separated by <c>\n</c>.</returns>
        internal static string Render(ICCodeExpression expression)
        {
            if (expression is CCodeExpression codeExpression)
            {
                return codeExpression.Render();
            }

            if (expression is CCodeExpressionCollection collection)
            {
                return collection.Render();
            }

            throw new NotSupportedException("Unknown C code expression type " + (expression == null ? "null" : expression.GetType().FullName) + ".");
        }

        /// <summary>
        /// Gets the precedence of an expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>The precedence (higher binds tighter).</returns>
        internal static int PrecedenceOf(ICCodeExpression expression)
        {
            return expression is CCodeExpression codeExpression ? codeExpression.Precedence : Primary;
        }

        /// <summary>
        /// Renders an operand, in parentheses when it binds weaker than its position requires.
        /// </summary>
        /// <param name="operand">The operand.</param>
        /// <param name="minimumPrecedence">The precedence the position requires.</param>
        /// <returns>The C text of the operand.</returns>
        internal static string Operand(ICCodeExpression operand, int minimumPrecedence)
        {
            string text = Render(operand);
            return PrecedenceOf(operand) < minimumPrecedence ? "(" + text + ")" : text;
        }

        /// <summary>
        /// Turns a value given to the DOM into an expression: expressions stay as they are, other values become literals.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The expression.</returns>
        internal static ICCodeExpression ToExpression(object value)
        {
            return value as ICCodeExpression ?? new CCodePrimitiveExpression(value);
        }

        /// <summary>
        /// Formats a plain value as C text: strings verbatim, booleans as TRUE/FALSE, numbers invariant, enumerations by name.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The C text.</returns>
        internal static string FormatValue(object value)
        {
            switch (value)
            {
                case null:
                    return "NULL";
                case string text:
                    return text;
                case bool flag:
                    return flag ? "TRUE" : "FALSE";
                case Enum enumeration:
                    return enumeration.ToString();
                case float single:
                    return FormatFloatingPoint(single.ToString("R", CultureInfo.InvariantCulture));
                case double number:
                    return FormatFloatingPoint(number.ToString("R", CultureInfo.InvariantCulture));
                case decimal number:
                    return FormatFloatingPoint(number.ToString(CultureInfo.InvariantCulture));
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Formats a text as C string literal.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The quoted and escaped literal.</returns>
        internal static string StringLiteral(string text)
        {
            var literal = new StringBuilder("\"");
            foreach (char character in text ?? string.Empty)
            {
                switch (character)
                {
                    case '\\':
                        literal.Append("\\\\");
                        break;
                    case '"':
                        literal.Append("\\\"");
                        break;
                    case '\n':
                        literal.Append("\\n");
                        break;
                    case '\r':
                        literal.Append("\\r");
                        break;
                    case '\t':
                        literal.Append("\\t");
                        break;
                    default:
                        literal.Append(character);
                        break;
                }
            }

            return literal.Append('"').ToString();
        }

        /// <summary>
        /// Formats a text as one-line C comment.
        /// </summary>
        /// <param name="text">The comment text.</param>
        /// <returns>The comment <c>/* text */</c>.</returns>
        internal static string InlineComment(string text)
        {
            string singleLine = text.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
            return "/* " + SanitizeComment(singleLine) + " */";
        }

        /// <summary>
        /// Keeps a comment text from closing its comment early.
        /// </summary>
        /// <param name="text">The comment text.</param>
        /// <returns>The text without <c>*/</c>.</returns>
        internal static string SanitizeComment(string text)
        {
            return text.Replace("*/", "* /");
        }

        /// <summary>
        /// Makes sure a floating point number reads as floating point in C.
        /// </summary>
        /// <param name="text">The invariant number text.</param>
        /// <returns>The C literal.</returns>
        private static string FormatFloatingPoint(string text)
        {
            return text.IndexOfAny(new[] { '.', 'E', 'e', 'N', 'I' }) < 0 ? text + ".0" : text;
        }

        #endregion
    }
}
