using torneTec.Veos.Common.Components.MessageBrowserPanel;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// The component that provides the message browser.
    /// </summary>
    [MultiPortProvider(typeof(IMessageBrowserPanel))]
    internal class MessageBrowserPanelComponent : ComponentBase
    {
        /// <summary>
        /// The message browser requires no other component.
        /// </summary>
        protected override void ConnectRequiredInternal()
        {
        }

        /// <summary>
        /// Creates the message browser.
        /// </summary>
        protected override void CreateParts()
        {
            this.CreateIncludedComponentPart<MessageBrowserPanelPart>();
        }
    }
}
