using torneTec.Veos.Common.Components.SystemBuilder;
using torneTec.Veos.Common.Components.SystemBuilder.Internal;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// The component that provides the system builder.
    /// </summary>
    [MultiPortProvider(typeof(ISystemBuilder))]
    internal class SystemBuilderComponent : ComponentBase
    {
        /// <summary>
        /// Connects the system builder to the components it builds with.
        /// </summary>
        protected override void ConnectRequiredInternal()
        {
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
