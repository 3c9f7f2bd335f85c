using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A macro definition <c>#define NAME value /* comment */</c>. The name may carry macro parameters
    /// (<c>Com_ReportError(serviceId, errorId)</c>); a value over several lines is continued with <c>\</c>.
    /// </summary>
    public class CCodeDefineStatement : CCodeStatement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeDefineStatement"/> class without value.
        /// </summary>
        /// <param name="name">The macro name, with parameters if any.</param>
        public CCodeDefineStatement(string name)
            : this(name, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeDefineStatement"/> class.
        /// </summary>
        /// <param name="name">The macro name, with parameters if any.</param>
        /// <param name="expression">The value.</param>
        public CCodeDefineStatement(string name, ICCodeExpression expression)
            : this(name, expression, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeDefineStatement"/> class.
        /// </summary>
        /// <param name="name">The macro name, with parameters if any.</param>
        /// <param name="expression">The value.</param>
        /// <param name="comment">The comment written after the value.</param>
        public CCodeDefineStatement(string name, ICCodeExpression expression, string comment)
        {
            this.Name = name;
            this.Expression = expression;
            this.Comment = comment;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the macro name, with parameters if any.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the value; the macro has none when <c>null</c>.
        /// </summary>
        public ICCodeExpression Expression { get; set; }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override void Write(CCodeWriter writer)
        {
            this.Write(writer, 0);
        }

        /// <summary>
        /// Writes the definition with the name padded to a column width.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="nameWidth">The width of the name column.</param>
        internal void Write(CCodeWriter writer, int nameWidth)
        {
            string comment = string.IsNullOrEmpty(this.Comment) ? string.Empty : " " + CCodeExpressionFormatter.InlineComment(this.Comment);
            if (this.Expression == null)
            {
                writer.WriteLine("#define " + this.Name + comment);
                return;
            }

            // A value that is not a single operand is put in parentheses, so the macro expands as one operand.
            string value = CCodeExpressionFormatter.Operand(this.Expression, CCodeExpressionFormatter.Postfix);
            string[] lines = CCodeWriter.SplitLines(value);
            lines[0] = "#define " + this.Name.PadRight(nameWidth) + " " + lines[0];
            for (int index = 0; index < lines.Length - 1; index++)
            {
                lines[index] += " \\";
            }

            lines[lines.Length - 1] += comment;
            writer.WriteLine(string.Join("\n", lines));
        }

        #endregion
    }
}
