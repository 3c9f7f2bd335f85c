using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// Writes the variable descriptions of VPUs: creates the writer of a new A2L file, or of a file that an existing
    /// A2L or trace (TRC) file is turned into.
    /// </summary>
    public interface IVariableDescriptionHandler
    {
        /// <summary>
        /// Creates the writer of a new variable description.
        /// </summary>
        /// <param name="variableDescriptionType">The format; only <see cref="VariableDescriptionType.AsapMcd2Mc"/>.</param>
        /// <param name="targetPlatform">The platform whose data types lay out the variables.</param>
        /// <returns>The writer.</returns>
        IVariableDescriptionWriter CreateVariableDescriptionWriter(VariableDescriptionType variableDescriptionType, ITargetPlatform targetPlatform);

        /// <summary>
        /// Creates the writer that completes an existing variable description: an A2L file is updated, a TRC file is
        /// compiled into a TRZ file.
        /// </summary>
        /// <param name="variableFile">The existing file.</param>
        /// <param name="targetPlatform">The platform whose data types lay out the variables.</param>
        /// <returns>The writer.</returns>
        IVariableDescriptionWriter CreateVariableDescriptionWriter(IVariableDescriptionFileDescriptor variableFile, ITargetPlatform targetPlatform);
    }
}
