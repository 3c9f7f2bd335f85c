using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription
{
    /// <summary>
    /// A named group of variables and sub-groups, in the order they were added.
    /// </summary>
    public class VariableDescriptorGroup : IVariableDescriptorGroup
    {
        #region Fields

        private readonly List<IVariableDescriptor> variables = new List<IVariableDescriptor>();

        private readonly List<IVariableDescriptorGroup> groups = new List<IVariableDescriptorGroup>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new group; add it to its parent with <see cref="AddVariableDescriptorGroup"/>.
        /// </summary>
        /// <param name="parent">The group it belongs to; null for a root.</param>
        /// <param name="name">The name shown to the user.</param>
        public VariableDescriptorGroup(IVariableDescriptorGroup parent, string name)
        {
            this.Parent = parent;
            this.ReadableName = name;
        }

        #endregion

        #region Properties

        /// <summary>Gets the group this group belongs to; null for a root.</summary>
        public IVariableDescriptorGroup Parent { get; private set; }

        /// <inheritdoc />
        public string ReadableName { get; set; }

        /// <inheritdoc />
        public IEnumerable<IVariableDescriptor> Variables
        {
            get { return this.variables; }
        }

        /// <inheritdoc />
        public IEnumerable<IVariableDescriptorGroup> Groups
        {
            get { return this.groups; }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public void AddVariableDescriptor(IVariableDescriptor descriptor)
        {
            this.variables.Add(descriptor);
        }

        /// <inheritdoc />
        public void AddVariableDescriptorGroup(IVariableDescriptorGroup group)
        {
            this.groups.Add(group);
        }

        #endregion
    }
}
