/*
 * Code generator registered for the IDsSimFrame module configuration under the TargetBase key.
 * CreateModuleViewInternal loads the configuration and wraps it in a module view; the other
 * overrides read that view through ModuleView to copy service flags and ports into the VPU
 * topology, to publish simulator variables for other modules, and to save generated code units. A
 * PIL board specification, when present, adds a baud rate to the topology and one more generated
 * unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using torneTec.Common.CCodeDom;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Project;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.CompileUnits;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.ModuleView;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator
{
    /// <summary>
    /// Code Generator for the simulation frame module.
    /// </summary>
    [CodeGenerationProvider(typeof(IDsSimFrame), "TargetBase")]
    public class SimFrameCodeGenerator : FrameCodeGeneratorBase<ISimFrameConfiguration>
    {
        /// <summary>
        /// Updates the VPU topology.
        /// </summary>
        /// <param name="vpuTopology">The VPU topology to update.</param>
        /// <returns>True, if updated, false otherwise.</returns>
        protected override bool UpdateVpuTopologyInternal(IVpuTopology vpuTopology)
        {
            // Copies the target switches onto the topology, overwriting whatever values it held
            // before.
            vpuTopology.DebugServiceAvailable = ModuleView.TargetBaseConfiguration.DebugServiceEnabled;

            vpuTopology.MessageServiceAvailable = ModuleView.TargetBaseConfiguration.MessageServiceEnabled;
            vpuTopology.MessageBufferSize = ModuleView.TargetBaseConfiguration.MessageBufferSize;

            vpuTopology.OperatingSystemAvailable = ModuleView.TargetBaseConfiguration.OsAvailable;

            vpuTopology.XcpBackendServiceAvailable = ModuleView.TargetBaseConfiguration.XcpAvailable;

            // The Sab flag drives both simulation abstraction settings, the MCAL one and the
            // message interface one.
            vpuTopology.SimulationAbstractionMcalAvailable = ModuleView.TargetBaseConfiguration.SabAvailable;
            vpuTopology.SimulationAbstractionMessageInterfaceAvailable = ModuleView.TargetBaseConfiguration.SabAvailable;

            var portNames = ModuleView.TargetBaseVpuPortsConfiguration.VpuPorts.Select(item => item.Name);

            RemoveTopologyItemsWithoutNameReference(vpuTopology.Ports, portNames);

            foreach (IVpuPort vpuPort in ModuleView.TargetBaseVpuPortsConfiguration.VpuPorts)
            {
                // Ports are matched by name; a null result from the indexer means no such port
                // yet, and only then is one added with the port's new Guid, so an existing
                // topology port keeps its own identity while all its settings below are
                // overwritten.
                IVpuPortTopology vpuTopologyPort = vpuTopology.Ports[vpuPort.Name];
                if (vpuTopologyPort == null)
                {
                    vpuTopologyPort = vpuTopology.Ports.AddNewItem(vpuPort.Name, vpuPort.Id);
                }

                vpuTopologyPort.TransmissionFunction = vpuPort.TransmissionFunction;
                vpuTopologyPort.CanReceive = vpuPort.CanReceive;
                vpuTopologyPort.CanSend = vpuPort.CanSend;
                vpuTopologyPort.InternalAccessIndex = vpuPort.AccessIndex;
                // A scalar port is marked by a missing array size and gets an array size of 0 in
                // the topology; a vector keeps its configured size.
                vpuTopologyPort.HasScalarDataType = !vpuPort.ArraySize.HasValue;
                vpuTopologyPort.ArraySize = (uint)(vpuPort.ArraySize.HasValue ? vpuPort.ArraySize.Value : 0);
                vpuTopologyPort.InitialValue = vpuPort.InitialValues;
                vpuTopologyPort.Description = vpuPort.MetaData.Description;
                vpuTopologyPort.Origin = vpuPort.MetaData.Origin;
                vpuTopologyPort.Unit = vpuPort.MetaData.Unit;
            }

            #region VEOS 2015-09 & Higher

            // The baud rate is set only when a PIL board is specified and is cleared to null
            // otherwise, so a removed board leaves no stale rate.
            if (ModuleView.HasPilBoardSpecification)
            {
                // translate the definition of the screw connection field (decimal)
                // into internally used enum
                vpuTopology.CommunicationBaudRate = GetSerialCommunicationBaudRate(ModuleView.PilBoardSpecification.SerialBaudRate);
            }
            else
            {
                vpuTopology.CommunicationBaudRate = null;
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Create the module view.
        /// </summary>
        /// <returns>The created module view.</returns>
        protected override ISimFrameConfiguration CreateModuleViewInternal()
        {
            // A missing configuration yields a null view instead of an exception.
            IDsSimFrame configuration = Configuration.GetModuleConfigurationByDefinitionReference<IDsSimFrame>(Properties.ModuleConfigurationDefinitionReference, false);
            if (configuration == null)
            {
                return null;
            }

            // Any exception thrown while building the view is swallowed and also turns into a null
            // view, so callers see null for both a missing and an unusable configuration.
            try
            {
                return new SimFrameConfiguration(configuration);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the accessible variables to provide to other modules.
        /// </summary>
        /// <param name="variables">The variable folder to provide the variables within.</param>
        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        {
            // Names the root folder and builds a child group for the three connection-state
            // variables; the group is attached to the root only after its variables are added.
            variables.ReadableName = "Simulator";
            IVariableDescriptorGroup group = new VariableDescriptorGroup(variables, "Veos_SimFrame_FIU");            

            #region Prototype

            // One symbol scaling shared by all three connection states: 0 reads CONNECTED, 1 reads
            // DISCONNECTED, and UNKNOWN is the default value name.
            var connectionStates = new SymbolBaseScaling("VpuEnvironmentConnection")
            {
                DefaultValueName = "UNKNOWN"
            };

            connectionStates.AddNewSymbol("CONNECTED", 0);
            connectionStates.AddNewSymbol("DISCONNECTED", 1);

            #region Scalings
            // The three descriptors differ only in name and third argument; all are UInt8 with
            // external write access and the shared connection scaling.
            var busConnectionState = new RawVariableDescriptor("BusConnectionState", BaseType.UInt8, "Osim_DisconnectBuses")
            {
                WriteAccess = VariableWriteAccess.ViaAlgorithmDefinedExternally,
                Scaling = connectionStates,
            };

            var vpuPortsConnectionState = new RawVariableDescriptor("VpuPortsConnectionState", BaseType.UInt8, "Osim_DisconnectVpuPorts")
            {
                WriteAccess = VariableWriteAccess.ViaAlgorithmDefinedExternally,
                Scaling = connectionStates,
            };

            var vpuConnectionState = new RawVariableDescriptor("VpuConnectionState", BaseType.UInt8, "Osim_DisconnectVpuCompletely")
            {
                WriteAccess = VariableWriteAccess.ViaAlgorithmDefinedExternally,
                Scaling = connectionStates,
            };
            #endregion

            group.AddVariableDescriptor(busConnectionState);
            group.AddVariableDescriptor(vpuPortsConnectionState);
            group.AddVariableDescriptor(vpuConnectionState);            
            #endregion

            variables.AddVariableDescriptorGroup(group);

            // This OFF = 0, ON = 1 scaling serves the powerOn and reset variables; the simulation
            // time variable has no scaling.
            var simulationTimeMode = new SymbolBaseScaling("OnOffScalingSimStateMgmt")
            {
                DefaultValueName = "UNKNOWN"
            };

            simulationTimeMode.AddNewSymbol("OFF", 0);
            simulationTimeMode.AddNewSymbol("ON", 1);            

            // Simulation time is a double written internally, added straight to the root folder
            // rather than to the connection group.
            var simulationTime = new RawVariableDescriptor("SimulationTime", BaseType.Double, "Osim_CurrentSimulationTime")
            {
                WriteAccess = VariableWriteAccess.ViaAlgorithmDefinedInternally,
            };

            variables.AddVariableDescriptor(simulationTime);

            // powerOn and reset are UInt8 switches with external write access, both added to the
            // root folder.
            var powerOn = new RawVariableDescriptor("powerOn", BaseType.UInt8, "Osim_StartupVpu")
            {
                WriteAccess = VariableWriteAccess.ViaAlgorithmDefinedExternally,
                Scaling = simulationTimeMode,
            };

            variables.AddVariableDescriptor(powerOn);

            var reset = new RawVariableDescriptor("reset", BaseType.UInt8, "Osim_ResetVpu")
            {
                WriteAccess = VariableWriteAccess.ViaAlgorithmDefinedExternally,
                Scaling = simulationTimeMode,
            };

            variables.AddVariableDescriptor(reset);
        }

        /// <summary>
        /// Internal validation of the created module view.
        /// </summary>
        /// <returns>True, if valid, false otherwise.</returns>
        protected override bool ValidateInternal()
        {
            // Validation always succeeds; the only failure path for the view is
            // CreateModuleViewInternal returning null.
            return true;             
        }

        /// <summary>
        /// Starts the code generation.
        /// </summary>
        /// <param name="codeFiles">The container to add code files to.</param>
        /// <returns>True, if success, false otherwise.</returns>
        protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
        {
            // Three units are always created from the module view and saved in this order: the
            // port configuration, the target configuration header and the lifecycle states unit.
            IGeneratedCodeFile targetBaseVpuPortsConfigurationModuleConfig =
                new TargetBaseVpuPortsConfigurationModule(this, ModuleView.TargetBaseVpuPortsConfiguration);
            Save(targetBaseVpuPortsConfigurationModuleConfig);

            IGeneratedCodeFile targetBaseConfigurationModuleConfig =
                new TargetBaseConfigurationHeader(this, ModuleView.TargetBaseConfiguration);
            Save(targetBaseConfigurationModuleConfig);

            IGeneratedCodeFile targetBaseStatesModuleConfig =
                new TargetBaseStatesCompileUnit(this, ModuleView.StartupBehavior);
            Save(targetBaseStatesModuleConfig);

            // The PIL unit is built only for a specified board; unlike the others it takes no
            // generator reference, its content is created explicitly before saving, and it is
            // saved with an empty list of code files.
            if (ModuleView.HasPilBoardSpecification)
            {
                IPilBoardSpecification target = ModuleView.PilBoardSpecification;

                PilBoardCompileUnit compileUnit = new PilBoardCompileUnit(target);
                compileUnit.CreateCodeContent();

                Save(compileUnit, new List<ICodeFile>());
            }
            
            // Returns true whenever no exception escapes.
            return true;
        }

        /// <summary>
        /// Get the serial communication baud rate.
        /// </summary>
        /// <param name="serialBaudRate">The serial baud rate string.</param>
        /// <returns>The serial baud rate as enumeration.</returns>
        private static PilCommunicationBaudRate GetSerialCommunicationBaudRate(ulong serialBaudRate)
        {
            // Add b as prefix and convert to enum
            string baudRate = "b" + serialBaudRate;
            // Prefixes the number with b and parses it case-insensitively, so 115200 succeeds only
            // if PilCommunicationBaudRate has a member named b115200 in any casing; otherwise a
            // CodeGeneratorException is thrown.
            if (!Enum.TryParse(baudRate, true, out PilCommunicationBaudRate aBaudRate))
            {
                throw new CodeGeneratorException(string.Format("'{0}' is not a valid serial port baud rate.", serialBaudRate));
            }

            return aBaudRate;
        }
    }
}
