using System.Collections.Generic;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A variable definition <c>[static] [const] type name[N] = init;</c>. Name, type and modifiers are those of its
    /// <see cref="Declaration"/>, so one declaration can serve as <c>extern</c> declaration in a header and be defined in the source.
    /// </summary>
    public class CCodeVariableDefinitionStatement : CCodeVariableDeclarationStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDefinitionStatement"/> class.
        /// </summary>
        public CCodeVariableDefinitionStatement()
            : this(new CCodeVariableDeclarationStatement(), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDefinitionStatement"/> class without initial value.
        /// </summary>
        /// <param name="type">The variable type.</param>
        /// <param name="name">The variable name.</param>
        public CCodeVariableDefinitionStatement(CCodeTypeReference type, string name)
            : this(new CCodeVariableDeclarationStatement(type, name), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDefinitionStatement"/> class.
        /// </summary>
        /// <param name="type">The variable type.</param>
        /// <param name="name">The variable name.</param>
        /// <param name="initExpression">The initial value.</param>
        public CCodeVariableDefinitionStatement(CCodeTypeReference type, string name, ICCodeExpression initExpression)
            : this(new CCodeVariableDeclarationStatement(type, name), initExpression)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDefinitionStatement"/> class without initial value.
        /// </summary>
        /// <param name="declaration">The declaration of the variable.</param>
        public CCodeVariableDefinitionStatement(CCodeVariableDeclarationStatement declaration)
            : this(declaration, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDefinitionStatement"/> class.
        /// </summary>
        /// <param name="declaration">The declaration of the variable.</param>
        /// <param name="initExpression">The initial value.</param>
        public CCodeVariableDefinitionStatement(CCodeVariableDeclarationStatement declaration, ICCodeExpression initExpression)
        {
            this.Declaration = declaration;
            this.InitExpression = initExpression;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the declaration of the defined variable.
        /// </summary>
        public CCodeVariableDeclarationStatement Declaration { get; set; }

        /// <summary>
        /// Gets or sets the initial value; none when <c>null</c>.
        /// </summary>
        public ICCodeExpression InitExpression { get; set; }

        /// <inheritdoc />
        public override string Name
        {
            get { return this.Declaration.Name; }
            set { this.Declaration.Name = value; }
        }

        /// <inheritdoc />
        public override CCodeTypeReference Type
        {
            get { return this.Declaration.Type; }
            set { this.Declaration.Type = value; }
        }

        /// <inheritdoc />
        public override bool IsConst
        {
            get { return this.Declaration.IsConst; }
            set { this.Declaration.IsConst = value; }
        }

        /// <inheritdoc />
        public override bool IsStatic
        {
            get { return this.Declaration.IsStatic; }
            set { this.Declaration.IsStatic = value; }
        }

        /// <inheritdoc />
        public override List<object> ArraySizes
        {
            get { return this.Declaration.ArraySizes; }
        }

        /// <inheritdoc />
        public override string Comment
        {
            get { return this.Declaration.Comment; }
            set { this.Declaration.Comment = value; }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            string initialValue = this.InitExpression == null ? string.Empty : " = " + CCodeExpressionFormatter.Render(this.InitExpression);
            writer.WriteLine(this.RenderDeclarator() + initialValue + ";");
        }

        #endregion
    }
}
