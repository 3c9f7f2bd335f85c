using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// A level of a variable tree: variables and sub-groups.
    /// </summary>
    public interface IVariableDescriptorHierarchy
    {
        /// <summary>Gets the variables of this level.</summary>
        IEnumerable<IVariableDescriptor> Variables { get; }

        /// <summary>Gets the sub-groups of this level.</summary>
        IEnumerable<IVariableDescriptorGroup> Groups { get; }
    }
}
