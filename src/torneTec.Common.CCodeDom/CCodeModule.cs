using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// A header and a source file of the same name; the source includes its header.
    /// </summary>
    public class CCodeModule
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeModule"/> class.
        /// </summary>
        /// <param name="name">The name of both files without extension.</param>
        public CCodeModule(string name)
        {
            this.HeaderFile = new CCodeHeaderFile(name);
            this.SourceFile = new CCodeSourceFile(name);
            this.SourceFile.Includes.Add(new CCodeIncludeStatement(name + ".h"));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the header file.
        /// </summary>
        public CCodeHeaderFile HeaderFile { get; }

        /// <summary>
        /// Gets the source file.
        /// </summary>
        public CCodeSourceFile SourceFile { get; }

        #endregion
    }
}
