/*
 * Component that gets the system builder and the message browser panel from the component
 * container and exposes them as static properties for the generator's static helper classes.
 * ConnectRequiredInternal is the only place that assigns them, so both stay null until it has run,
 * and MessageBrowserPanelAccess and SystemBuilderAccess depend on that order.
 */
using System.Collections.Generic;
using torneTec.Veos.Common.Components.MessageBrowserPanel;
using torneTec.Veos.Common.Components.SystemBuilder;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Applications.VpuGenerator
{
    /// <summary>
    /// Offsim's IComponent implementation.
    /// </summary>
    [MultiPortConsumer(typeof(ISystemBuilder))]
    [MultiPortConsumer(typeof(IMessageBrowserPanel))]
    // ReSharper disable once StyleCop.SA1600
    internal class VpuGeneratorComponent : ComponentBase
    {
        #region Properties

        internal static IMessageBrowserPanel MessageBrowserPanel { get; private set; }

        internal static ISystemBuilder SystemBuilder { get; private set; }
        
        #endregion

        protected override void ConnectRequiredInternal()
        {
            IList<IOffSimRawMessage> isNew = new List<IOffSimRawMessage>();
            // The same list is passed to both lifecycle calls.
            MessageBrowserPanel =  ComponentContainer.Default.InitiateLifeCycleForComponent<IMessageBrowserPanel>(isNew, false);
            SystemBuilder = ComponentContainer.Default.InitiateLifeCycleForComponent<ISystemBuilder>(isNew, false);
        }

        protected override void CreateParts()
        {
        }
    }
}
