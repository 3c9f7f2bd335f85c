using System.Collections.Generic;
using System.Linq;
using System.Text;
using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Common.CCodeDom.CCodeFormatters
{
    /// <summary>
    /// Writes a C file: its header comment, an include guard for headers and the sections in their fixed order,
    /// each below a title comment.
    /// </summary>
    public class CCodeDirectFormatter
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether sections without statements are left out (title included).
        /// </summary>
        public bool SkipEmptySections { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Writes a file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>The C text of the file.</returns>
        internal string Format(CCodeFile file)
        {
            var writer = new CCodeWriter();
            string fileName = file.Name + file.Extension;
            var headerLines = new List<string> { "File: " + fileName };
            if (!string.IsNullOrEmpty(file.FileHeaderComment.Description))
            {
                headerLines.Add(string.Empty);
                headerLines.AddRange(CCodeWriter.SplitLines(file.FileHeaderComment.Description).Select(line => line.TrimEnd()));
            }

            writer.WriteCommentBlock("/*", headerLines);
            writer.WriteEmptyLine();

            string guard = file is CCodeHeaderFile ? IncludeGuard(fileName) : null;
            if (guard != null)
            {
                writer.WriteLine("#ifndef " + guard);
                writer.WriteLine("#define " + guard);
                writer.WriteEmptyLine();
            }

            this.WriteSection(writer, "Includes", WithoutRepeatedIncludes(file.Includes));
            this.WriteSection(writer, "Defines", file.Defines);
            this.WriteSection(writer, "Type definitions", file.Typedefs);
            this.WriteSection(writer, "Variable declarations", file.VariableDeclarations);
            this.WriteSection(writer, "Function declarations", file.FunctionDeclarations);
            this.WriteSection(writer, "Variable definitions", file.VariableDefinitions);
            this.WriteSection(writer, "Function definitions", file.FunctionDefinitions);

            if (guard != null)
            {
                writer.WriteLine("#endif /* " + guard + " */");
            }

            return writer.ToString();
        }

        /// <summary>
        /// Builds the include guard macro of a header, e.g. <c>DEM_CFG_H</c>.
        /// </summary>
        /// <param name="fileName">The header file name.</param>
        /// <returns>The macro name.</returns>
        private static string IncludeGuard(string fileName)
        {
            var guard = new StringBuilder();
            foreach (char character in fileName.ToUpperInvariant())
            {
                guard.Append((character >= 'A' && character <= 'Z') || (character >= '0' && character <= '9') ? character : '_');
            }

            return char.IsDigit(guard[0]) ? "_" + guard : guard.ToString();
        }

        /// <summary>
        /// Leaves out includes of files included before (a module's source includes its header already).
        /// </summary>
        /// <param name="statements">The statements of the include section.</param>
        /// <returns>The statements to write.</returns>
        private static IList<ICCodeStatement> WithoutRepeatedIncludes(IEnumerable<ICCodeStatement> statements)
        {
            var includedFiles = new HashSet<string>();
            return statements.Where(statement => !(statement is CCodeIncludeStatement include) || includedFiles.Add(include.File)).ToList();
        }

        /// <summary>
        /// Writes a section below its title.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="title">The section title.</param>
        /// <param name="statements">The statements of the section.</param>
        private void WriteSection(CCodeWriter writer, string title, ICollection<ICCodeStatement> statements)
        {
            if (statements.Count == 0 && this.SkipEmptySections)
            {
                return;
            }

            writer.WriteLine("/*---------------------------------------------------------------------------*/");
            writer.WriteLine("/* " + title.PadRight(73) + " */");
            writer.WriteLine("/*---------------------------------------------------------------------------*/");
            writer.WriteStatements(statements);
            writer.WriteSeparator();
        }

        #endregion
    }
}
