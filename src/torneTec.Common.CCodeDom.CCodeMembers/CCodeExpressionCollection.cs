using System.Collections.Generic;
using System.Linq;
using System.Text;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A list of expressions: an initialiser list <c>{ a, b, ... }</c> (nested lists allowed) or the arguments of a call.
    /// </summary>
    public class CCodeExpressionCollection : List<ICCodeExpression>, ICCodeExpression
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeExpressionCollection"/> class.
        /// </summary>
        public CCodeExpressionCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeExpressionCollection"/> class.
        /// </summary>
        /// <param name="items">The first items.</param>
        public CCodeExpressionCollection(params ICCodeExpression[] items)
            : base(items)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the number of items per line of an initialiser list; 0 writes the list on one line.
        /// </summary>
        public int NumberOfColumns { get; set; }

        /// <summary>
        /// Gets or sets the comment written before the list.
        /// </summary>
        public string Comment { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Adds an item: an expression, or a value (number, boolean, text) taken as literal.
        /// </summary>
        /// <param name="value">The item.</param>
        public void Add(object value)
        {
            base.Add(CCodeExpressionFormatter.ToExpression(value));
        }

        /// <summary>
        /// Renders the items as argument list <c>a, b</c>.
        /// </summary>
        /// <returns>The C text.</returns>
        internal string RenderArguments()
        {
            return string.Join(", ", this.Select(CCodeExpressionFormatter.Render));
        }

        /// <summary>
        /// Renders the collection as initialiser list.
        /// </summary>
        /// <returns>The C text; lines are separated by <c>\n</c>.</returns>
        internal string Render()
        {
            string comment = string.IsNullOrEmpty(this.Comment) ? string.Empty : CCodeExpressionFormatter.InlineComment(this.Comment) + "\n";
            if (this.Count == 0)
            {
                return comment + "{ }";
            }

            if (this.NumberOfColumns <= 0)
            {
                return comment + "{ " + this.RenderArguments() + " }";
            }

            var text = new StringBuilder(comment).Append("{\n");
            var line = new StringBuilder();
            int itemsInLine = 0;
            for (int index = 0; index < this.Count; index++)
            {
                string item = CCodeExpressionFormatter.Render(this[index]) + (index < this.Count - 1 ? "," : string.Empty);
                if (item.Contains("\n"))
                {
                    // A nested multi-line list stands on lines of its own.
                    FlushLine(text, line, ref itemsInLine);
                    foreach (string itemLine in CCodeWriter.SplitLines(item))
                    {
                        text.Append("    ").Append(itemLine).Append('\n');
                    }

                    continue;
                }

                line.Append(itemsInLine == 0 ? "    " : " ").Append(item);
                if (++itemsInLine == this.NumberOfColumns)
                {
                    FlushLine(text, line, ref itemsInLine);
                }
            }

            FlushLine(text, line, ref itemsInLine);
            return text.Append('}').ToString();
        }

        /// <summary>
        /// Ends the current line of items.
        /// </summary>
        /// <param name="text">The text of the list.</param>
        /// <param name="line">The current line.</param>
        /// <param name="itemsInLine">The number of items in the current line.</param>
        private static void FlushLine(StringBuilder text, StringBuilder line, ref int itemsInLine)
        {
            if (line.Length > 0)
            {
                text.Append(line).Append('\n');
                line.Clear();
            }

            itemsInLine = 0;
        }

        #endregion
    }
}
