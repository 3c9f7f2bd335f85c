using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The files of a VPU: its built files, variable descriptions and custom files.
    /// </summary>
    public interface IVpuFileReferences : ISimulationObject, IValidatableObject
    {
        /// <summary>Gets the file the VPU is described in.</summary>
        IFileReference MetaDataFile { get; }

        /// <summary>Gets the executable.</summary>
        IFileReference ExecutableFile { get; }

        /// <summary>Gets the file downloaded to the target.</summary>
        IFileReference DownloadFile { get; }

        /// <summary>Gets the symbol table.</summary>
        IFileReference SymbolTableFile { get; }

        /// <summary>Gets the variable descriptions (A2L, TRC, ...).</summary>
        IReadOnlyElementCollection<IFileReference> VariableDescriptions { get; }

        /// <summary>Gets the custom files.</summary>
        IReadOnlyElementCollection<IFileReference> CustomFiles { get; }

        /// <summary>Gets the VPU the files belong to.</summary>
        IVpu Owner { get; }

        /// <summary>
        /// Adds a new variable description.
        /// </summary>
        /// <returns>The file reference, to be set to the file.</returns>
        IFileReference AddNewVariableDescription();

        /// <summary>
        /// Adds an existing variable description.
        /// </summary>
        /// <param name="fileReference">The file reference.</param>
        void AddVariableDescription(IFileReference fileReference);

        /// <summary>
        /// Removes a variable description.
        /// </summary>
        /// <param name="fileReference">The file reference.</param>
        void RemoveVariableDescription(IFileReference fileReference);

        /// <summary>
        /// Adds a new custom file.
        /// </summary>
        /// <returns>The file reference, to be set to the file.</returns>
        IFileReference AddNewCustomFile();

        /// <summary>
        /// Adds an existing custom file.
        /// </summary>
        /// <param name="fileReference">The file reference.</param>
        void AddCustomFile(IFileReference fileReference);

        /// <summary>
        /// Removes a custom file.
        /// </summary>
        /// <param name="fileReference">The file reference.</param>
        void RemoveCustomFile(IFileReference fileReference);
    }
}
