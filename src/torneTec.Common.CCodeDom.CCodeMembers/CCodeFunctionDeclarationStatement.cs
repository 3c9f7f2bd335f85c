using System.Collections.Generic;
using System.Linq;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A function prototype <c>ret name(params);</c> with an optional header comment naming its parameters and return value.
    /// </summary>
    public class CCodeFunctionDeclarationStatement : CCodeStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionDeclarationStatement"/> class.
        /// </summary>
        public CCodeFunctionDeclarationStatement()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFunctionDeclarationStatement"/> class returning <c>void</c>.
        /// </summary>
        /// <param name="name">The function name.</param>
        public CCodeFunctionDeclarationStatement(string name)
        {
            this.Name = name;
            this.ReturnType = CCodeBaseType.Void;
            this.Parameters = new CCodeParameterCollection();
            this.EnableFunctionHeaderComment = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the function name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the return type.
        /// </summary>
        public CCodeTypeReference ReturnType { get; set; }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        public CCodeParameterCollection Parameters { get; }

        /// <summary>
        /// Gets or sets the description of the return value.
        /// </summary>
        public string ReturnComment { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the header comment is written.
        /// </summary>
        public bool EnableFunctionHeaderComment { get; set; }

        /// <summary>
        /// Gets or sets how an empty parameter list is written.
        /// </summary>
        public CCodeFunctionStyle Style { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Renders the signature <c>ret name(params)</c>.
        /// </summary>
        /// <returns>The C text.</returns>
        internal string RenderSignature()
        {
            string returnType = this.ReturnType == null ? string.Empty : this.ReturnType.Render();
            string parameters = this.Parameters.Count == 0
                ? (this.Style == CCodeFunctionStyle.Void ? "void" : string.Empty)
                : string.Join(", ", this.Parameters.Select(parameter => parameter.RenderDeclarator()));
            return (returnType.Length == 0 ? "void" : returnType) + " " + this.Name + "(" + parameters + ")";
        }

        /// <summary>
        /// Writes the header comment: the comment, one <c>@param</c> per commented parameter and <c>@return</c>.
        /// </summary>
        /// <param name="writer">The writer.</param>
        internal void WriteHeaderComment(CCodeWriter writer)
        {
            if (!this.EnableFunctionHeaderComment)
            {
                return;
            }

            var lines = new List<string>();
            if (!string.IsNullOrEmpty(this.Comment))
            {
                lines.AddRange(CCodeWriter.SplitLines(this.Comment).Select(line => line.Trim()));
            }

            var tags = new List<string>();
            foreach (CCodeVariableDeclarationStatement parameter in this.Parameters.Where(item => !string.IsNullOrEmpty(item.Comment)))
            {
                AddTag(tags, "@param " + parameter.Name + " ", parameter.Comment);
            }

            if (!string.IsNullOrEmpty(this.ReturnComment))
            {
                AddTag(tags, "@return ", this.ReturnComment);
            }

            if (lines.Count > 0 && tags.Count > 0)
            {
                lines.Add(string.Empty);
            }

            lines.AddRange(tags);
            if (lines.Count > 0)
            {
                writer.WriteSeparator();
                writer.WriteCommentBlock("/**", lines);
            }
        }

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            this.WriteHeaderComment(writer);
            writer.WriteLine(this.RenderSignature() + ";");
        }

        /// <summary>
        /// Adds a tag line of the header comment; further lines of its text are indented below the tag.
        /// </summary>
        /// <param name="tags">The tag lines.</param>
        /// <param name="tag">The tag with its name, e.g. <c>@param Id </c>.</param>
        /// <param name="text">The text.</param>
        private static void AddTag(List<string> tags, string tag, string text)
        {
            string[] textLines = CCodeWriter.SplitLines(text);
            tags.Add(tag + textLines[0].Trim());
            tags.AddRange(textLines.Skip(1).Select(line => new string(' ', tag.Length) + line.Trim()));
        }

        #endregion
    }
}
