using System.IO;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A file the simulation uses or produces.
    /// </summary>
    public interface IFileReference : INamedSimulationObject
    {
        /// <summary>Gets the type of the file, from its extension; the file must exist.</summary>
        FileType FileType { get; }

        /// <summary>Gets the file.</summary>
        FileInfo Reference { get; }

        /// <summary>Gets whether the file exists.</summary>
        bool IsValid { get; }

        /// <summary>Gets the hash of the file's content.</summary>
        string Checksum { get; }

        /// <summary>Gets the object the file belongs to.</summary>
        INamedSimulationObject Owner { get; }

        /// <summary>
        /// Sets the file.
        /// </summary>
        /// <param name="fileName">The path of the file.</param>
        void SetFileName(string fileName);
    }
}
