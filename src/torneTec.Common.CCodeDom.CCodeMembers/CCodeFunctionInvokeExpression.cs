using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A function call used as value, <c>name(a, b)</c>.
    /// </summary>
    public class CCodeFunctionInvokeExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The function name.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// The arguments.
        /// </summary>
        private readonly CCodeExpressionCollection arguments = new CCodeExpressionCollection();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionInvokeExpression"/> class.
        /// </summary>
        /// <param name="name">The function name.</param>
        /// <param name="arguments">The arguments: expressions or values.</param>
        public CCodeFunctionInvokeExpression(string name, params object[] arguments)
        {
            this.name = name;
            foreach (object argument in arguments)
            {
                this.arguments.Add(argument);
            }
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
            return this.name + "(" + this.arguments.RenderArguments() + ")";
        }

        #endregion
    }
}
