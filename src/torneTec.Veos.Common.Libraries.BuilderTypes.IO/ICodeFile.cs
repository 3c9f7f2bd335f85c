namespace torneTec.Veos.Common.Libraries.BuilderTypes.IO
{
    /// <summary>
    /// A generated code file.
    /// </summary>
    public interface ICodeFile
    {
        /// <summary>Gets the file name with extension, e.g. <c>Det_Cfg.h</c>.</summary>
        string Name { get; }

        /// <summary>Gets the full path of the file.</summary>
        string FullPath { get; }
    }
}
