using System;
using System.Collections.Generic;
using System.Text;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Common.CCodeDom.CCodeFormatters
{
    /// <summary>
    /// Collects the lines of a C file with the current indentation.
    /// </summary>
    internal sealed class CCodeWriter
    {
        #region Fields

        /// <summary>
        /// One level of indentation.
        /// </summary>
        private const string IndentUnit = "    ";

        /// <summary>
        /// The text written so far.
        /// </summary>
        private readonly StringBuilder builder = new StringBuilder();

        /// <summary>
        /// The current indentation level.
        /// </summary>
        private int indentLevel;

        /// <summary>
        /// Whether the last line written is empty (true at the start, so no file begins with an empty line).
        /// </summary>
        private bool lastLineEmpty = true;

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether the writer is outside of any block, i.e. at file scope.
        /// </summary>
        internal bool IsFileScope
        {
            get { return this.indentLevel == 0; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Splits a text into its lines, whatever line ends it uses.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The lines.</returns>
        internal static string[] SplitLines(string text)
        {
            return (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        }

        /// <summary>
        /// Increases the indentation.
        /// </summary>
        internal void Indent()
        {
            this.indentLevel++;
        }

        /// <summary>
        /// Decreases the indentation.
        /// </summary>
        internal void Unindent()
        {
            this.indentLevel--;
        }

        /// <summary>
        /// Writes a text; every line of it is indented.
        /// </summary>
        /// <param name="text">The text.</param>
        internal void WriteLine(string text)
        {
            foreach (string line in SplitLines(text))
            {
                if (line.Length > 0)
                {
                    for (int level = 0; level < this.indentLevel; level++)
                    {
                        this.builder.Append(IndentUnit);
                    }

                    this.builder.Append(line);
                }

                this.builder.Append(Environment.NewLine);
                this.lastLineEmpty = line.Length == 0;
            }
        }

        /// <summary>
        /// Writes an empty line.
        /// </summary>
        internal void WriteEmptyLine()
        {
            this.WriteLine(string.Empty);
        }

        /// <summary>
        /// Writes an empty line unless the last line is empty already.
        /// </summary>
        internal void WriteSeparator()
        {
            if (!this.lastLineEmpty)
            {
                this.WriteEmptyLine();
            }
        }

        /// <summary>
        /// Writes a comment as one <c>/* line */</c> per line of its text.
        /// </summary>
        /// <param name="text">The comment text; nothing is written when empty.</param>
        internal void WriteComment(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            foreach (string line in SplitLines(text))
            {
                this.WriteLine(CCodeExpressionFormatter.InlineComment(line.Trim()));
            }
        }

        /// <summary>
        /// Writes a comment block <c>/* ... */</c> with one <c> * </c> line per text line.
        /// </summary>
        /// <param name="opening">The opening line, e.g. <c>/*</c> or <c>/**</c>.</param>
        /// <param name="lines">The lines of the block.</param>
        internal void WriteCommentBlock(string opening, IEnumerable<string> lines)
        {
            this.WriteLine(opening);
            foreach (string line in lines)
            {
                this.WriteLine((" * " + CCodeExpressionFormatter.SanitizeComment(line)).TrimEnd());
            }

            this.WriteLine(" */");
        }

        /// <summary>
        /// Writes statements one after another.
        /// </summary>
        /// <param name="statements">The statements.</param>
        internal void WriteStatements(IEnumerable<ICCodeStatement> statements)
        {
            foreach (ICCodeStatement statement in statements)
            {
                this.WriteStatement(statement);
            }
        }

        /// <summary>
        /// Writes one statement.
        /// </summary>
        /// <param name="statement">The statement.</param>
        internal void WriteStatement(ICCodeStatement statement)
        {
            if (!(statement is CCodeStatement codeStatement))
            {
                throw new NotSupportedException("Unknown C code statement type " + (statement == null ? "null" : statement.GetType().FullName) + ".");
            }

            codeStatement.Write(this);
        }

        /// <summary>
        /// Writes a block <c>{ ... }</c> of statements.
        /// </summary>
        /// <param name="statements">The statements of the block.</param>
        internal void WriteBlock(IEnumerable<ICCodeStatement> statements)
        {
            this.WriteLine("{");
            this.Indent();
            this.WriteStatements(statements);
            this.Unindent();
            this.WriteLine("}");
        }

        /// <summary>
        /// Returns the text written so far.
        /// </summary>
        /// <returns>The text.</returns>
        public override string ToString()
        {
            return this.builder.ToString();
        }

        #endregion
    }
}
