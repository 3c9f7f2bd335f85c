using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// An existing variable description file.
    /// </summary>
    public interface IVariableDescriptionFileDescriptor : IFileDescriptor
    {
        /// <summary>Gets the format of the file.</summary>
        VariableDescriptionType VariableFilesType { get; }
    }
}
