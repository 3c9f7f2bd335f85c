using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A literal or symbol: strings are written verbatim (<c>STD_ON</c>, <c>0x50</c>), booleans as <c>TRUE</c>/<c>FALSE</c>,
    /// numbers invariantly, enumerations by name; with a type as cast <c>((type)value)</c>, with a comment followed by <c>/* comment */</c>.
    /// </summary>
    public class CCodePrimitiveExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The value.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// The type of the value, if any.
        /// </summary>
        private readonly CCodeTypeReference type;

        /// <summary>
        /// The comment, if any.
        /// </summary>
        private readonly string comment;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodePrimitiveExpression"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public CCodePrimitiveExpression(object value)
            : this(value, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodePrimitiveExpression"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="type">The type of the value.</param>
        public CCodePrimitiveExpression(object value, CCodeTypeReference type)
            : this(value, type, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodePrimitiveExpression"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="comment">The comment written after the value.</param>
        public CCodePrimitiveExpression(object value, string comment)
            : this(value, null, comment)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodePrimitiveExpression"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="type">The type of the value.</param>
        /// <param name="comment">The comment written after the value.</param>
        public CCodePrimitiveExpression(object value, CCodeTypeReference type, string comment)
        {
            this.value = value;
            this.type = type;
            this.comment = comment;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            get
            {
                bool isNegativeNumber = !(this.value is string) && CCodeExpressionFormatter.FormatValue(this.value).StartsWith("-");
                return this.HasType || !isNegativeNumber ? CCodeExpressionFormatter.Primary : CCodeExpressionFormatter.Unary;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the value is written with its type.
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
            string text = CCodeExpressionFormatter.FormatValue(this.value);
            if (this.HasType)
            {
                text = "((" + this.type.Render() + ")" + text + ")";
            }

            return string.IsNullOrEmpty(this.comment) ? text : text + " " + CCodeExpressionFormatter.InlineComment(this.comment);
        }

        #endregion
    }
}
