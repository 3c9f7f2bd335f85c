using System.Collections.Generic;
using System.Linq;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A type definition <c>typedef [prefix] base name[N];</c>.
    /// </summary>
    public class CCodeTypeDeclarationStatement : CCodeStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeTypeDeclarationStatement"/> class.
        /// </summary>
        /// <param name="name">The name of the defined type.</param>
        public CCodeTypeDeclarationStatement(string name)
        {
            this.Name = name;
            this.ArraySizes = new List<object>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the defined type.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the type the new type is based on.
        /// </summary>
        public CCodeTypeReference BaseType { get; set; }

        /// <summary>
        /// Gets or sets the words written before the base type, e.g. <c>unsigned</c>.
        /// </summary>
        public string TypePrefix { get; set; }

        /// <summary>
        /// Gets the array sizes of the type (numbers, names or expressions).
        /// </summary>
        public List<object> ArraySizes { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Renders array sizes as <c>[a][b]</c>.
        /// </summary>
        /// <param name="sizes">The sizes.</param>
        /// <returns>The C text.</returns>
        internal static string RenderArraySizes(IEnumerable<object> sizes)
        {
            return string.Concat(sizes.Select(size => "[" + (size == null ? string.Empty : CCodeExpressionFormatter.Render(CCodeExpressionFormatter.ToExpression(size))) + "]"));
        }

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            string prefix = string.IsNullOrEmpty(this.TypePrefix) ? string.Empty : this.TypePrefix + " ";
            string baseType = this.BaseType == null ? string.Empty : this.BaseType.Render();
            writer.WriteLine("typedef " + prefix + baseType + " " + this.Name + RenderArraySizes(this.ArraySizes) + ";");
        }

        #endregion
    }
}
