using System.IO;
using System.Text;
using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// A C file: a header comment and the sections includes, defines, typedefs, variable declarations,
    /// function declarations, variable definitions and function definitions, written in this order.
    /// </summary>
    public abstract class CCodeFile
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeFile"/> class.
        /// </summary>
        /// <param name="name">The file name without extension.</param>
        protected CCodeFile(string name)
        {
            this.Name = name;
            this.CCodeFormatter = new CCodeDirectFormatter();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file name without extension.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the header comment of the file.
        /// </summary>
        public CCodeFileHeaderComment FileHeaderComment { get; } = new CCodeFileHeaderComment();

        /// <summary>
        /// Gets the include directives.
        /// </summary>
        public ICCodeStatementCollection Includes { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the macro definitions.
        /// </summary>
        public ICCodeStatementCollection Defines { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the type definitions.
        /// </summary>
        public ICCodeStatementCollection Typedefs { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the variable declarations (written <c>extern</c>).
        /// </summary>
        public ICCodeStatementCollection VariableDeclarations { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the function declarations (prototypes).
        /// </summary>
        public ICCodeStatementCollection FunctionDeclarations { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the variable definitions.
        /// </summary>
        public ICCodeStatementCollection VariableDefinitions { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets the function definitions.
        /// </summary>
        public ICCodeStatementCollection FunctionDefinitions { get; } = new CCodeStatementCollection();

        /// <summary>
        /// Gets or sets the formatter that writes the file.
        /// </summary>
        public CCodeDirectFormatter CCodeFormatter { get; set; }

        /// <summary>
        /// Gets or sets the folder the file is written to; the current folder when empty.
        /// </summary>
        public string OutputFolder { get; set; }

        /// <summary>
        /// Gets the path of the file: the output folder, the name and the extension.
        /// </summary>
        public string FileName
        {
            get { return Path.Combine(this.OutputFolder ?? string.Empty, this.Name + this.Extension); }
        }

        /// <summary>
        /// Gets the file extension with its dot.
        /// </summary>
        internal abstract string Extension { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the C text of the file.
        /// </summary>
        /// <returns>The file content.</returns>
        public string GetCode()
        {
            return this.CCodeFormatter.Format(this);
        }

        /// <summary>
        /// Writes the file to <see cref="FileName"/>, creating the output folder if needed.
        /// </summary>
        public void WriteToFile()
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(this.FileName));
            Directory.CreateDirectory(folder);
            File.WriteAllText(this.FileName, this.GetCode(), new UTF8Encoding(false));
        }

        #endregion
    }
}
