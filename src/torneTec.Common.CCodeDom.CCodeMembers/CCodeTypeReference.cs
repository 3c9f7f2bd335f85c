namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A reference to a C type, by name or by its type declaration.
    /// </summary>
    public class CCodeTypeReference
    {
        #region Fields

        /// <summary>
        /// The type name when the reference has no declaration.
        /// </summary>
        private readonly string name;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeTypeReference"/> class without a type; a cast to it casts nothing.
        /// </summary>
        public CCodeTypeReference()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeTypeReference"/> class.
        /// </summary>
        /// <param name="name">The type name, e.g. <c>Std_ReturnType</c>.</param>
        public CCodeTypeReference(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeTypeReference"/> class.
        /// </summary>
        /// <param name="declaration">The declaration of the type.</param>
        public CCodeTypeReference(CCodeTypeDeclarationStatement declaration)
        {
            this.Declaration = declaration;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the declaration of the type, if the reference was made from one.
        /// </summary>
        public CCodeTypeDeclarationStatement Declaration { get; }

        /// <summary>
        /// Gets the type name.
        /// </summary>
        public string Name
        {
            get { return this.Declaration != null ? this.Declaration.Name : this.name; }
        }

        /// <summary>
        /// Gets a value indicating whether the type is a pointer type.
        /// </summary>
        internal bool IsPointer
        {
            get { return this.Declaration is CCodePointerTypeDeclarationStatement; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Makes a type declaration usable wherever a type is expected.
        /// </summary>
        /// <param name="declaration">The type declaration.</param>
        public static implicit operator CCodeTypeReference(CCodeTypeDeclarationStatement declaration)
        {
            return declaration == null ? null : new CCodeTypeReference(declaration);
        }

        /// <summary>
        /// Renders the type as C text; a pointer type is written out (<c>const uint8*</c>), so its typedef need not exist.
        /// </summary>
        /// <returns>The C text of the type.</returns>
        internal string Render()
        {
            if (this.Declaration is CCodePointerTypeDeclarationStatement pointer)
            {
                return pointer.RenderPointerType();
            }

            return this.Name ?? string.Empty;
        }

        #endregion
    }
}
