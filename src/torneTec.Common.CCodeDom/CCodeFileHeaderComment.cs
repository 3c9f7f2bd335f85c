namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// The comment block at the top of a C file.
    /// </summary>
    public class CCodeFileHeaderComment
    {
        #region Properties

        /// <summary>
        /// Gets or sets the description of the file's content.
        /// </summary>
        public string Description { get; set; }

        #endregion
    }
}
