using System.Collections.Generic;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A variable declaration <c>[static] [const] type name[N]</c>: a parameter, a structure member, a local variable
    /// or, at file scope, an <c>extern</c> declaration.
    /// </summary>
    public class CCodeVariableDeclarationStatement : CCodeStatement
    {
        #region Fields

        /// <summary>
        /// The array sizes.
        /// </summary>
        private readonly List<object> arraySizes = new List<object>();

        /// <summary>
        /// The variable name.
        /// </summary>
        private string name;

        /// <summary>
        /// The variable type.
        /// </summary>
        private CCodeTypeReference type;

        /// <summary>
        /// Whether the variable is constant.
        /// </summary>
        private bool isConst;

        /// <summary>
        /// Whether the variable is static.
        /// </summary>
        private bool isStatic;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDeclarationStatement"/> class.
        /// </summary>
        public CCodeVariableDeclarationStatement()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDeclarationStatement"/> class.
        /// </summary>
        /// <param name="name">The variable name.</param>
        public CCodeVariableDeclarationStatement(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeVariableDeclarationStatement"/> class.
        /// </summary>
        /// <param name="type">The variable type.</param>
        /// <param name="name">The variable name.</param>
        public CCodeVariableDeclarationStatement(CCodeTypeReference type, string name)
        {
            this.type = type;
            this.name = name;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the variable name.
        /// </summary>
        public virtual string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Gets or sets the variable type.
        /// </summary>
        public virtual CCodeTypeReference Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the variable is constant.
        /// </summary>
        public virtual bool IsConst
        {
            get { return this.isConst; }
            set { this.isConst = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the variable is static.
        /// </summary>
        public virtual bool IsStatic
        {
            get { return this.isStatic; }
            set { this.isStatic = value; }
        }

        /// <summary>
        /// Gets the array sizes of the variable (numbers, names or expressions).
        /// </summary>
        public virtual List<object> ArraySizes
        {
            get { return this.arraySizes; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Renders the declaration without <c>extern</c> and semicolon, e.g. <c>const uint8* const SduPtr</c>.
        /// </summary>
        /// <returns>The C text.</returns>
        internal string RenderDeclarator()
        {
            string typeText = this.Type == null ? string.Empty : this.Type.Render();
            if (this.IsConst)
            {
                // For a pointer the pointer itself is constant, so const follows the '*'.
                typeText = this.Type != null && this.Type.IsPointer ? typeText + " const" : "const " + typeText;
            }

            return (this.IsStatic ? "static " : string.Empty) + typeText + " " + this.Name + CCodeTypeDeclarationStatement.RenderArraySizes(this.ArraySizes);
        }

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            string storage = writer.IsFileScope && !this.IsStatic ? "extern " : string.Empty;
            writer.WriteLine(storage + this.RenderDeclarator() + ";");
        }

        #endregion
    }
}
