using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosTypes;
using System.ServiceModel;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// This interface defines the offline simulator service contract. 
    /// The connected offline simulator client should use this interface to control the simulator.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ISimulatorKernelServiceCallback))]
    public interface ISimulatorKernelService
    {
        /// <summary>
        /// Connects the specified client which implements the <see cref="ISimulatorKernelService"/> interface to the simulation.
        /// </summary>
        /// <param name="clientInfo">Client identification for logging purposes.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(ClientInfo))]
        void Connect(IClientInfo clientInfo);

        /// <summary>
        /// Disconnects the current client from simulation and restores access if restricted.
        /// </summary>
        /// <param name="forceShutdown">Force shutdown of nonpersistent simulator. If false, no shutdown request is send to kernel anymore if a client is connected.</param>
        [OperationContract(IsTerminating = true)]
        [FaultContract(typeof(OffSimFault))]
        void Disconnect(bool forceShutdown);

        /// <summary>
        /// Restricts the simulation access to the specified access level. 
        /// I.e. it it restricts the access to the lowest access level if a client with higher access level is connected.
        /// </summary>
        /// <param name="accessLevel">The new access level. This parameter cannot be set to <see cref="torneTec.Veos.Common.Libraries.VeosTypes.AccessLevel.Anonymous"/>.</param>
        /// <returns><c>True</c> if the access level has set, <c>false</c> if the desired access level couldn't be set.</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        bool RestrictAccess(AccessLevel accessLevel);

        /// <summary>
        /// Returns the current access level of the client interacting with the simulation.
        /// For managing the simulation you need full access (<see cref="torneTec.Veos.Common.Libraries.VeosTypes.AccessLevel.SimulationControl"/>).
        /// </summary>
        /// <returns>Current access level</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        AccessLevel GetAccessLevel();

        /// <summary>
        /// Gets the current simulation properties.
        /// </summary>
        /// <returns>Current simulation properties.</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(SimulatorState))]
        [ServiceKnownType(typeof(SimulationProperties))]
        ISimulationProperties GetSimulationProperties();

        /// <summary>
        /// Sets the specified simulation setting.
        /// </summary>
        /// <param name="simulationSetting">The setting to set.</param>
        /// <param name="value">A simulation setting specific value.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(SimulatorState))]
        void SetSimulationSetting(SimulationSetting simulationSetting, object value);

        /// <summary>
        /// Gets the basic simulation system properties.
        /// </summary>
        /// <returns>The basic simulation system properties.</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(SimulationSystemProperties))]
        ISimulationSystemProperties GetSimulationSystemProperties();

        /// <summary>
        /// Gets the VPU properties.
        /// </summary>
        /// <returns>List with the properties of the VPUs.</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(VpuProperties))]
        IList<IVpuProperties> GetVpuProperties();

        /// <summary>
        /// Sets the specified VPU setting.
        /// </summary>
        /// <param name="vpuId">ID of the VPU to set the setting for.</param>
        /// <param name="vpuSetting">The setting to set.</param>
        /// <param name="value">A VPU setting specific value.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void SetVpuSetting(Guid vpuId, VpuSetting vpuSetting, object value);

        /// <summary>
        /// Downloads the specified simulation OSA file to the simulator. 
        /// </summary>
        /// <param name="osaFile">The path for the Operating System Application (SIMEXE) to execute.</param>
        /// <param name="comPorts">The COM ports to use in the simulation for the respective VPUs.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Initialize(string osaFile, IEnumerable<KeyValuePair<Guid, uint>> comPorts);

        /// <summary>
        /// Resets the simulation to its initial state.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Reset();

        /// <summary>
        /// Starts the simulation.
        /// </summary>
        /// <param name="withDebugger">Indicates if debugger is already attached.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Start(bool withDebugger);

        /// <summary>
        /// Pauses the simulation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Pause();

        /// <summary>
        /// Performs a simulation step.
        /// </summary>
        /// <param name="withDebugger">Indicates if debugger is already attached.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Step(bool withDebugger);

        /// <summary>
        /// Stops the simulation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Stop();

        /// <summary>
        /// Gets a value indicating whether the given OSA file is already initialized by
        /// the simulator.
        /// </summary>
        /// <param name="osaFile">The OSA file name.</param>
        /// <returns><c>true</c> if the OSA file is already initialized, <c>false</c> otherwise.</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        bool IsOsaFileInitialized(string osaFile);

        /// <summary>
        /// Determine the address and type of the VPU for the given symbol.
        /// This way you have a target address for read and write.
        /// </summary>
        /// <param name="vpuId">ID of the VPU the variable is located at.</param>
        /// <param name="symbolName">Name of the symbol.</param>
        /// <param name="variable">The variable itself.</param>
        /// <returns>The target address of the variable.</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(DataTypeDescriptor))]
        [ServiceKnownType(typeof(VariableDescriptor))]
        uint DetermineTargetAddress(Guid vpuId, string symbolName, IVariableDescriptor variable);

        /// <summary>
        /// Reads the specified number of elements of the given type from the target specified by the given address.
        /// </summary>
        /// <param name="vpuId">ID of the VPU to read values from.</param>
        /// <param name="baseType">Type of the variable to read.</param>
        /// <param name="address">The address to read from.</param>
        /// <param name="numberOfElements">The number of elements to read.</param>
        /// <returns>Read data.</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        byte[] ReadTargetArray(Guid vpuId, BaseType baseType, uint address, uint numberOfElements);

        /// <summary>
        /// Writes the given values of the specified type to the specified address.
        /// </summary>
        /// <param name="vpuId">ID of the VPU to write to.</param>
        /// <param name="baseType">Type of the variable to send.</param>
        /// <param name="address">The address to write to.</param>
        /// <param name="numberOfElements">The number of elements to send.</param>
        /// <param name="values">Variable(s) to write to the specified address.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void WriteTargetArray(Guid vpuId, BaseType baseType, uint address, uint numberOfElements, byte[] values);

        /// <summary>
        /// Sets the stimulus variable.
        /// </summary>
        /// <param name="vpuId">The VPU to set the stimulus for.</param>
        /// <param name="stimulusVariable">The stimulus variable.</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(StimulusVariable))]
        [ServiceKnownType(typeof(SignalGenerator))]
        void SetStimulusVariable(Guid vpuId, IStimulusVariable stimulusVariable);
    }
}
