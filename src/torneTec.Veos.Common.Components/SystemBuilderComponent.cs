using System.Collections.Generic;
using torneTec.Veos.Common.Components.SystemBuilder;
using torneTec.Veos.Common.Components.SystemBuilder.Internal;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// The component that provides the system builder.
    /// </summary>
    [MultiPortProvider(typeof(ISystemBuilder))]
    [MultiPortConsumer(typeof(IBuildManager))]
    [MultiPortConsumer(typeof(IVariableDescriptionHandler))]
    [MultiPortConsumer(typeof(ICodeGenerationController))]
    internal class SystemBuilderComponent : ComponentBase
    {
        #region Properties

        /// <summary>Gets the build manager that builds the VPUs.</summary>
        internal static IBuildManager BuildManager { get; private set; }

        /// <summary>Gets the variable description handler that writes the VPUs' variable descriptions.</summary>
        internal static IVariableDescriptionHandler VariableDescriptionHandler { get; private set; }

        /// <summary>Gets the code generation controller that runs the code generators of the VPUs' ECU configurations.</summary>
        internal static ICodeGenerationController CodeGenerationController { get; private set; }

        #endregion

        /// <summary>
        /// Connects the system builder to the components it builds with.
        /// </summary>
        protected override void ConnectRequiredInternal()
        {
            IList<IOffSimRawMessage> messages = new List<IOffSimRawMessage>();
            BuildManager = ComponentContainer.Default.InitiateLifeCycleForComponent<IBuildManager>(messages, false);
            VariableDescriptionHandler = ComponentContainer.Default.InitiateLifeCycleForComponent<IVariableDescriptionHandler>(messages, false);
            CodeGenerationController = ComponentContainer.Default.InitiateLifeCycleForComponent<ICodeGenerationController>(messages, false);
        }

        /// <summary>
        /// Creates the system builder.
        /// </summary>
        protected override void CreateParts()
        {
            this.CreateIncludedComponentPart<SystemBuilderPart>();
        }
    }
}
