namespace torneTec.Veos.Common.Libraries.BuilderTypes.IO
{
    /// <summary>
    /// Describes a file the builder reads or writes.
    /// </summary>
    public interface IFileDescriptor
    {
        /// <summary>Gets the full path of the file.</summary>
        string FullPath { get; }

        /// <summary>Gets whether the file exists.</summary>
        bool Exists { get; }
    }
}
