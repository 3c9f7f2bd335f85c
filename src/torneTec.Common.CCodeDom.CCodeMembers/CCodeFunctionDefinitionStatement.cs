using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A function definition: the signature of its <see cref="Declaration"/>, then a body with the local definitions
    /// before the statements.
    /// </summary>
    public class CCodeFunctionDefinitionStatement : CCodeStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionDefinitionStatement"/> class.
        /// </summary>
        /// <param name="declaration">The declaration of the function; a prototype elsewhere can share it.</param>
        public CCodeFunctionDefinitionStatement(CCodeFunctionDeclarationStatement declaration)
        {
            this.Declaration = declaration;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionDefinitionStatement"/> class returning <c>void</c>.
        /// </summary>
        /// <param name="name">The function name.</param>
        /// <param name="parameters">The parameters.</param>
        public CCodeFunctionDefinitionStatement(string name, params CCodeVariableDeclarationStatement[] parameters)
            : this(new CCodeFunctionDeclarationStatement(name))
        {
            this.Declaration.Parameters.AddRange(parameters);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the declaration of the function.
        /// </summary>
        public CCodeFunctionDeclarationStatement Declaration { get; }

        /// <summary>
        /// Gets or sets the return type.
        /// </summary>
        public CCodeTypeReference ReturnType
        {
            get { return this.Declaration.ReturnType; }
            set { this.Declaration.ReturnType = value; }
        }

        /// <summary>
        /// Gets or sets the description of the return value.
        /// </summary>
        public string ReturnComment
        {
            get { return this.Declaration.ReturnComment; }
            set { this.Declaration.ReturnComment = value; }
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        public CCodeParameterCollection Parameters
        {
            get { return this.Declaration.Parameters; }
        }

        /// <summary>
        /// Gets or sets the comment of the function, written in its header comment.
        /// </summary>
        public override string Comment
        {
            get { return this.Declaration.Comment; }
            set { this.Declaration.Comment = value; }
        }

        /// <summary>
        /// Gets the local definitions, written at the start of the body.
        /// </summary>
        public ICCodeBlockStatementsSection Definitions { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the statements of the body.
        /// </summary>
        public ICCodeBlockStatementsSection Statements { get; } = new CCodeStatementCollection();

        #endregion

        #region Methods

        /// <summary>
        /// Adds a call of a function to the body.
        /// </summary>
        /// <param name="name">The function name.</param>
        /// <param name="arguments">The arguments: expressions or values.</param>
        /// <returns>The call statement.</returns>
        public CCodeFunctionInvokeStatement AddFunctionCall(string name, params object[] arguments)
        {
            var call = new CCodeFunctionInvokeStatement(name, arguments);
            this.Statements.Add(call);
            return call;
        }

        /// <summary>
        /// Adds a comment line to the body.
        /// </summary>
        /// <param name="text">The comment text.</param>
        public void AddComment(string text)
        {
            this.Statements.Add(new CCodeCommentStatement(text));
        }

        /// <summary>
        /// Adds an empty line to the body.
        /// </summary>
        public void AddEmptyStatement()
        {
            this.Statements.Add(new CCodeEmptyStatement());
        }

        /// <summary>
        /// Adds a parameter.
        /// </summary>
        /// <param name="type">The parameter type name.</param>
        /// <param name="name">The parameter name.</param>
        /// <returns>The parameter declaration.</returns>
        public CCodeVariableDeclarationStatement AddParameter(string type, string name)
        {
            var parameter = new CCodeVariableDeclarationStatement(new CCodeTypeReference(type), name);
            this.Parameters.Add(parameter);
            return parameter;
        }

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteSeparator();
            this.Declaration.WriteHeaderComment(writer);
            writer.WriteLine(this.Declaration.RenderSignature());
            writer.WriteLine("{");
            writer.Indent();
            writer.WriteStatements(this.Definitions);
            if (this.Definitions.Count > 0 && this.Statements.Count > 0)
            {
                writer.WriteSeparator();
            }

            writer.WriteStatements(this.Statements);
            writer.Unindent();
            writer.WriteLine("}");
            writer.WriteSeparator();
        }

        #endregion
    }
}
