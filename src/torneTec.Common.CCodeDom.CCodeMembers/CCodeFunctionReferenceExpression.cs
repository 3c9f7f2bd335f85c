using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A function used as value (its name), e.g. as macro body or function pointer.
    /// </summary>
    public class CCodeFunctionReferenceExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The function referred to.
        /// </summary>
        private readonly CCodeFunctionDefinitionStatement function;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionReferenceExpression"/> class.
        /// </summary>
        /// <param name="function">The function referred to; its name is read when the code is written.</param>
        public CCodeFunctionReferenceExpression(CCodeFunctionDefinitionStatement function)
        {
            this.function = function;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            get { return CCodeExpressionFormatter.Primary; }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string Render()
        {
            return this.function.Declaration.Name;
        }

        #endregion
    }
}
