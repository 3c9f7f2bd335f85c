using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A function call as statement, <c>name(a, b);</c>.
    /// </summary>
    public class CCodeFunctionInvokeStatement : CCodeStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionInvokeStatement"/> class; name and arguments are set later.
        /// </summary>
        public CCodeFunctionInvokeStatement()
            : this(null, new object[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionInvokeStatement"/> class.
        /// </summary>
        /// <param name="name">The function name.</param>
        /// <param name="arguments">The arguments: expressions or values.</param>
        public CCodeFunctionInvokeStatement(string name, params object[] arguments)
        {
            this.Name = name;
            this.Parameters = new CCodeExpressionCollection();
            foreach (object argument in arguments)
            {
                this.Parameters.Add(argument);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the function name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the arguments.
        /// </summary>
        public CCodeExpressionCollection Parameters { get; set; }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string RenderInline()
        {
            return this.Name + "(" + this.Parameters.RenderArguments() + ")";
        }

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine(this.RenderInline() + ";");
        }

        #endregion
    }
}
