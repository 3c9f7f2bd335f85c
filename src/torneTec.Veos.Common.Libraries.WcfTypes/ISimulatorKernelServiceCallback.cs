using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosTypes;
using System.ServiceModel;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// This interface defines the OffSimClientHost service callback contract. 
    /// This interface need to be implemented to enable a client the receive service callbacks (events of the service) from service.
    /// </summary>
    public interface ISimulatorKernelServiceCallback
    {
        /// <summary>
        /// Informs the client about a simulation message. 
        /// The messages are defined as enum and can be log, warning or error messages.
        /// </summary>
        /// <param name="message">The message to inform the client about.</param>
        /// <param name="messageType">The type of the message.</param>
        [OperationContract(IsOneWay = true)]
        [ServiceKnownType(typeof(OffSimMessageParameter))]
        [ServiceKnownType(typeof(OffSimRawMessage))]
        [ServiceKnownType(typeof(OffSimParameterListItem))]
        void MessageOccurred(IOffSimRawMessage message, OffSimMessageType messageType);

        /// <summary>
        /// Informs the client about a dynamic downloadable model successfully downloaded and received all properties of the OSA.
        /// </summary>
        /// <param name="simulationSystemProperties">The simulation system properties.</param>
        /// <param name="vpuInformations">The VPU properties.</param>
        [OperationContract(IsOneWay = true)]
        [ServiceKnownType(typeof(SimulatorState))]
        [ServiceKnownType(typeof(VpuProperties))]
        [ServiceKnownType(typeof(SimulationSystemProperties))]
        void SimulationDownloaded(ISimulationSystemProperties simulationSystemProperties, IList<IVpuProperties> vpuInformations);

        /// <summary>
        /// Informs the client about a simulation started.
        /// </summary>
        [OperationContract]
        void SimulationStarted();

        /// <summary>
        /// Informs the client about a simulation paused.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SimulationPaused();

        /// <summary>
        /// Informs the client about a simulation resumed from pause.
        /// </summary>
        [OperationContract]
        void SimulationResumedFromPause();

        /// <summary>
        /// Informs the client about a simulation reseted.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SimulationReseted();

        /// <summary>
        /// Informs the client about a simulation completed.
        /// </summary>
        /// <param name="completionReason">Reason why the simulation is complete.</param>
        [OperationContract(IsOneWay = true)]
        void SimulationCompleted(SimulationCompletionReason completionReason);

        /// <summary>
        /// Informs the client about a simulation setting changed.
        /// </summary>
        /// <param name="changedSetting">The setting which changed.</param>
        /// <param name="value">The new value of the setting.</param>
        [OperationContract(IsOneWay = true)]
        void SimulationSettingChanged(SimulationSetting changedSetting, object value);

        /// <summary>
        /// Informs the client about a VPU setting changed.
        /// </summary>
        /// <param name="vpuId">ID of the VPU the setting was changed for.</param>
        /// <param name="vpuSetting">The setting which has changed.</param>
        /// <param name="value">The new value of the setting.</param>
        [OperationContract(IsOneWay = true)]
        void VpuSettingChanged(Guid vpuId, VpuSetting vpuSetting, object value);

        /// <summary>
        /// Passes update of simulated time to the client.
        /// </summary>
        /// <param name="simulationTime">The simulated time in sec.</param>
        [OperationContract(IsOneWay = true)]
        void SimulationTime(double simulationTime);
    }
}
