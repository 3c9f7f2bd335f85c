using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The name of a variable or parameter.
    /// </summary>
    public class CCodeVariableReferenceExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The name, when the reference is not made from a declaration.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// The declaration referred to, if any.
        /// </summary>
        private readonly CCodeVariableDeclarationStatement declaration;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableReferenceExpression"/> class.
        /// </summary>
        /// <param name="name">The variable name.</param>
        public CCodeVariableReferenceExpression(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableReferenceExpression"/> class.
        /// </summary>
        /// <param name="declaration">The declaration of the variable; its name is read when the code is written.</param>
        public CCodeVariableReferenceExpression(CCodeVariableDeclarationStatement declaration)
        {
            this.declaration = declaration;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the variable name.
        /// </summary>
        public string Name
        {
            get { return this.declaration != null ? this.declaration.Name : this.name; }
        }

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
            return this.Name;
        }

        #endregion
    }
}
