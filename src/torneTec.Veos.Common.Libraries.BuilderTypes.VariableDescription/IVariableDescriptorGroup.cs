namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// A named group of variables and sub-groups.
    /// </summary>
    public interface IVariableDescriptorGroup : IVariableDescriptorHierarchy
    {
        /// <summary>Gets or sets the name shown to the user.</summary>
        string ReadableName { get; set; }

        /// <summary>
        /// Adds a variable to the group.
        /// </summary>
        /// <param name="descriptor">The variable.</param>
        void AddVariableDescriptor(IVariableDescriptor descriptor);

        /// <summary>
        /// Adds a sub-group to the group.
        /// </summary>
        /// <param name="group">The sub-group.</param>
        void AddVariableDescriptorGroup(IVariableDescriptorGroup group);
    }
}
