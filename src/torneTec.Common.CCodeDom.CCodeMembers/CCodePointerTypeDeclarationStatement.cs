using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A pointer type <c>[const] destination*</c>, unnamed or as typedef <c>typedef destination* name;</c>.
    /// </summary>
    public class CCodePointerTypeDeclarationStatement : CCodeTypeDeclarationStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodePointerTypeDeclarationStatement"/> class for an unnamed pointer type.
        /// </summary>
        /// <param name="destination">The type pointed to.</param>
        public CCodePointerTypeDeclarationStatement(CCodeTypeReference destination)
            : base(null)
        {
            this.DestinationType = destination;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodePointerTypeDeclarationStatement"/> class for a named pointer type.
        /// </summary>
        /// <param name="name">The name of the pointer typedef.</param>
        public CCodePointerTypeDeclarationStatement(string name)
            : base(name)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the type pointed to.
        /// </summary>
        public CCodeTypeReference DestinationType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the data pointed to is constant.
        /// </summary>
        public bool DestinationIsConst { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Renders the pointer type, e.g. <c>const uint8*</c>.
        /// </summary>
        /// <returns>The C text of the type.</returns>
        internal string RenderPointerType()
        {
            string destination = this.DestinationType == null ? string.Empty : this.DestinationType.Render();
            return (this.DestinationIsConst ? "const " : string.Empty) + (destination.Length == 0 ? "void" : destination) + "*";
        }

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine("typedef " + this.RenderPointerType() + " " + this.Name + RenderArraySizes(this.ArraySizes) + ";");
        }

        #endregion
    }
}
