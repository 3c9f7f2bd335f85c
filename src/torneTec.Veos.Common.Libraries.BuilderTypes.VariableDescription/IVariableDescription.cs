using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// The root of a variable tree, for the platform whose data types lay out the variables.
    /// </summary>
    public interface IVariableDescription : IVariableDescriptorGroup
    {
        /// <summary>Gets the platform the variables are described for; null for none.</summary>
        ITargetPlatform TargetPlatform { get; }
    }
}
