using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Libraries.BuilderCore.IO
{
    /// <summary>
    /// Describes an existing variable description file (A2L or TRC) with its format.
    /// </summary>
    public class VariableDescriptionFileDescriptor : FileDescriptorBase, IVariableDescriptionFileDescriptor
    {
        #region Constructors

        /// <summary>
        /// Creates the descriptor of a variable description file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <param name="variableFilesType">The format of the file.</param>
        public VariableDescriptionFileDescriptor(string path, VariableDescriptionType variableFilesType)
            : base(path)
        {
            this.VariableFilesType = variableFilesType;
        }

        #endregion

        #region Properties

        /// <summary>Gets the format of the file.</summary>
        public VariableDescriptionType VariableFilesType { get; private set; }

        #endregion
    }
}
