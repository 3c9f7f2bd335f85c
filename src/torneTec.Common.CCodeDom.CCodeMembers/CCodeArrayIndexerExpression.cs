using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// An array element <c>array[index]</c>.
    /// </summary>
    public class CCodeArrayIndexerExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The array.
        /// </summary>
        private readonly ICCodeExpression array;

        /// <summary>
        /// The index.
        /// </summary>
        private readonly ICCodeExpression index;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeArrayIndexerExpression"/> class.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="index">The index: an expression or a value.</param>
        public CCodeArrayIndexerExpression(ICCodeExpression array, object index)
        {
            this.array = array;
            this.index = CCodeExpressionFormatter.ToExpression(index);
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            get { return CCodeExpressionFormatter.Postfix; }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string Render()
        {
            return CCodeExpressionFormatter.Operand(this.array, CCodeExpressionFormatter.Postfix) + "[" + CCodeExpressionFormatter.Render(this.index) + "]";
        }

        #endregion
    }
}
