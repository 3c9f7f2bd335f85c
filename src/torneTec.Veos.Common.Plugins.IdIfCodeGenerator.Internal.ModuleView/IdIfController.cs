/*
 * Snapshot of one idealized controller. The constructor copies its speed, channel name, name and
 * protocol. HandleId is assigned afterwards by IdIfConfiguration.Generate, and
 * FiVariableDeclaration by DeclarationUtil.CreateFailureInjection.
 */
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Exceptions;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.ModuleView
{
    #region using directives
    using torneTec.Common.CCodeDom.CCodeMembers;
    #endregion

    internal class IdIfController : IIdIfController, IValidate
    {
        public IdIfController(IDsIdBusIfIdealizedController controller)
        {
            // A null controller is rejected at construction, so every instance holds copied
            // values.
            if (controller == null)
            {
                throw new ValidationException(new ParameterNotSet("DsIdBusIfIdealizedController"));
            }

            ChannelSpeed = controller.DsIdBusIfConnectedChannelSpeed;
            ChannelName = controller.DsIdBusIfConnectedChannelName;
            Identifier = controller.GetName();
            Protocol = controller.DsIdBusIfSimulatedProtocol;
        }

        public long ChannelSpeed
        {
            get;
            private set;
        }

        public string ChannelName
        {
            get;
            private set;
        }

        public EnumDsIdBusIfSimulatedProtocol Protocol
        {
            get;
            private set;
        }

        /// <summary>
        /// This stays 0 until the configuration sets it to the controller's position.
        /// </summary>
        public long HandleId
        {
            get;
            set;
        }

        public string Identifier
        {
            get;
            private set;
        }

        public CCodeVariableDeclarationStatement FiVariableDeclaration
        {
            get;
            set;
        }

        public void Validate()
        {
            // A speed of zero or below is rejected.
            if (ChannelSpeed <= 0)
            {
                throw new ValidationException(new InvalidBusSpeed(Identifier));
            }

            // A null, empty or whitespace-only channel name is rejected.
            if (string.IsNullOrWhiteSpace(ChannelName))
            {
                throw new ValidationException(new InvalidChannelName(Identifier));
            }
        }
    }
}
