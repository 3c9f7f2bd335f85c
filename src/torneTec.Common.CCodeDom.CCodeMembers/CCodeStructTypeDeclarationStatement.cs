using System.Collections.Generic;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A structure type <c>typedef struct tag { members; } name;</c>.
    /// </summary>
    public class CCodeStructTypeDeclarationStatement : CCodeTypeDeclarationStatement
    {
        #region Fields

        /// <summary>
        /// The structure tag.
        /// </summary>
        private readonly string tag;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeStructTypeDeclarationStatement"/> class.
        /// </summary>
        /// <param name="name">The name of the defined type.</param>
        /// <param name="tag">The structure tag.</param>
        public CCodeStructTypeDeclarationStatement(string name, string tag)
            : base(name)
        {
            this.tag = tag;
            this.Members = new List<CCodeVariableDeclarationStatement>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the members of the structure.
        /// </summary>
        public List<CCodeVariableDeclarationStatement> Members { get; }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            writer.WriteComment(this.Comment);
            writer.WriteLine(string.IsNullOrEmpty(this.tag) ? "typedef struct" : "typedef struct " + this.tag);
            writer.WriteLine("{");
            writer.Indent();
            foreach (CCodeVariableDeclarationStatement member in this.Members)
            {
                writer.WriteComment(member.Comment);
                writer.WriteLine(member.RenderDeclarator() + ";");
            }

            writer.Unindent();
            writer.WriteLine("} " + this.Name + RenderArraySizes(this.ArraySizes) + ";");
        }

        #endregion
    }
}
