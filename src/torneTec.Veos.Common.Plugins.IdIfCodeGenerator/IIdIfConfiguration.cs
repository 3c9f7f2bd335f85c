namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator
{
    #region using

    using System.Collections.Generic;
    using Definition;
    using IFiIdIfController = IIdIfController;
    using IFiIdIfPdu = IIdIfPdu;

    #endregion

    /// <summary>
    ///     Interface to module configuration specific module view of the IdIfC Code Generator.
    /// </summary>
    public interface IIdIfConfiguration
    {
        #region properties

        /// <summary>
        /// An empty list is the case NoPdusDefined describes, which is reported as a warning rather
        /// than an error.
        /// </summary>
        IList<IFiIdIfPdu> Pdus { get; }

        IList<EnumDsIdBusIfSimulatedProtocol> SupportedLayers { get; }
        IList<IFiIdIfController> Controllers { get; }

        bool FailureInjectionEnabled { get; }
        string Identifier { get; }


        #endregion
    }
}
