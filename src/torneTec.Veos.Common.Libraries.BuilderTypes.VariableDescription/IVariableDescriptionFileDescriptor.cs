namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// An existing variable description file.
    /// </summary>
    public interface IVariableDescriptionFileDescriptor
    {
        /// <summary>Gets the full path of the file.</summary>
        string FullPath { get; }

        /// <summary>Gets whether the file exists.</summary>
        bool Exists { get; }

        /// <summary>Gets the format of the file.</summary>
        VariableDescriptionType VariableFilesType { get; }
    }
}
