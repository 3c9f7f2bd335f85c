namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// A C source file <c>name.c</c>.
    /// </summary>
    public class CCodeSourceFile : CCodeFile
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeSourceFile"/> class.
        /// </summary>
        /// <param name="name">The file name without extension.</param>
        public CCodeSourceFile(string name)
            : base(name)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override string Extension
        {
            get { return ".c"; }
        }

        #endregion
    }
}
