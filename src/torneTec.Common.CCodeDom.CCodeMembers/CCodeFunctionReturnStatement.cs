using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The statement <c>return [expression];</c>.
    /// </summary>
    public class CCodeFunctionReturnStatement : CCodeStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionReturnStatement"/> class returning nothing.
        /// </summary>
        public CCodeFunctionReturnStatement()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionReturnStatement"/> class.
        /// </summary>
        /// <param name="expression">The returned value.</param>
        public CCodeFunctionReturnStatement(ICCodeExpression expression)
        {
            this.Expression = expression;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the returned value; nothing is returned when <c>null</c>.
        /// </summary>
        public ICCodeExpression Expression { get; set; }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine(this.Expression == null ? "return;" : "return " + CCodeExpressionFormatter.Render(this.Expression) + ";");
        }

        #endregion
    }
}
