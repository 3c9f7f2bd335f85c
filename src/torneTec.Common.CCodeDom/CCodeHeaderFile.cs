namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// A C header file <c>name.h</c>, written inside an include guard.
    /// </summary>
    public class CCodeHeaderFile : CCodeFile
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeHeaderFile"/> class.
        /// </summary>
        /// <param name="name">The file name without extension.</param>
        public CCodeHeaderFile(string name)
            : base(name)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override string Extension
        {
            get { return ".h"; }
        }

        #endregion
    }
}
