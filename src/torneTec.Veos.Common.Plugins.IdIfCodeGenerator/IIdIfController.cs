using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator
{
    /// <summary>
    ///     Interface to a single controller configuration specific module view of the IdIfC Code Generator.
    ///     Represent a CanController or a FlexRayController
    /// </summary>
    public interface IIdIfController
    {
        /// <summary>
        /// A speed that is not set is reported through InvalidBusSpeed, naming the controller.
        /// </summary>
        long ChannelSpeed { get; }
        /// <summary>
        /// A name that is not set is reported through InvalidChannelName.
        /// </summary>
        string ChannelName { get; }
        EnumDsIdBusIfSimulatedProtocol Protocol { get; }
        long HandleId { get; }
        string Identifier { get; }
    }
}
