/*
 * Code-generation provider for the DsIdBusIf module. It builds a module view from the DsIdBusIf
 * configuration and the first referenced EcuC configuration. That view then drives the published
 * failure-injection variables, validation, one generated implementation file and the buses,
 * messages and connectors written into the VPU topology. The moduleView field is the state these
 * steps share, so CreateModuleViewInternal must run first. If building the view throws, the field
 * stays null and validation and topology update both return false.
 */
using System;
using System.Linq;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.CompileUnits;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Exceptions;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.ModuleView;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator
{
    /// <summary>
    ///     Creates the target code generator for IdIfCodeGenerator
    /// </summary>
    [CodeGenerationProvider(typeof(IDsIdBusIf), "DsIdBusIf",
        RequiredReferencedModuleConfigurationTypes = new[] {typeof(IEcuC)})]
    public class IdIfCodeGenerator : FrameCodeGeneratorBase<IIdIfConfiguration>
    {
        // Set only by CreateModuleViewInternal, and null when the view could not be built.
        private IdIfConfiguration moduleView;

        protected override IIdIfConfiguration CreateModuleViewInternal()
        {
            // Any exception from reading either configuration or from Generate is swallowed, so
            // the view is left null instead of the error propagating.
            try
            {
                var dsIdIf =
                    Configuration.GetModuleConfigurationByDefinitionReference<IDsIdBusIf>(
                        Properties.ModuleConfigurationDefinitionReference);
                // Index 0 takes the first required reference; the class attribute lists IEcuC as
                // the one required type.
                var ecuConfiguration =
                    Configuration.GetModuleConfigurationByDefinitionReference<IEcuC>(
                        Properties.RequiredModuleConfigurationDefinitionReferences[0]);

                moduleView = new IdIfConfiguration(dsIdIf, ecuConfiguration);
                moduleView.Generate();
            }
            catch
            {
                moduleView = default(IdIfConfiguration);
            }

            return moduleView;
        }

        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        {
            variables.ReadableName = "IdealizedBus";

            var gIdealized = new VariableDescriptorGroup(variables, "Veos_Idealized_FIU");
            variables.AddVariableDescriptorGroup(gIdealized);
            // Rebinding the parameter places every descriptor added below in the
            // Veos_Idealized_FIU subgroup rather than in the root group.
            variables = gIdealized;

            // One on/off scaling shared by every PDU and controller switch: 1 maps to ENABLE and 0
            // to DISABLE, with UNKNOWN as the default name.
            var scalingOnOff = new SymbolBaseScaling("IdealizedInterface_Connection")
            {
                DefaultValueName = "UNKNOWN"
            };
            scalingOnOff.AddNewSymbol("ENABLE", 1);
            scalingOnOff.AddNewSymbol("DISABLE", 0);

            // OfType skips entries that are not IdIfPdu, because the FI declarations are read from
            // that class.
            foreach (IdIfPdu pdu in moduleView.Pdus.OfType<IdIfPdu>())
            {
                variables.AddVariableDescriptor(new CodeItemBasedVariableDescriptor(pdu.FiVariableDeclaration)
                {
                    Scaling = scalingOnOff
                });

                // Delay and jitter variables are added only for a PDU with exactly one controller;
                // with none or several, there is no single speed to scale by.
                if (pdu.Controllers.Count == 1)
                {
                    // Stays 1 when the controller is null or its speed is 0, which keeps the
                    // factor finite. A negative speed is used by magnitude, so -500000 gives a
                    // factor of 1/500000 = 0.000002.
                    long channelSpeed = 1;

                    IIdIfController controller = pdu.Controllers[0];
                    if ((controller != null) && (controller.ChannelSpeed != 0))
                    {
                        channelSpeed = Math.Abs(controller.ChannelSpeed);
                    }

                    var scaleBusSpeed = new LinearScaling(string.Format("ConnectionSpeed_{0}", pdu.Identifier))
                    {
                        Factor = 1.0/ channelSpeed
                    };

                    variables.AddVariableDescriptor(new CodeItemBasedVariableDescriptor(pdu.FiDelayVariableDeclaration)
                    {
                        Scaling = scaleBusSpeed
                    });

                    variables.AddVariableDescriptor(new CodeItemBasedVariableDescriptor(pdu.FiJitterVariableDeclaration)
                    {
                        Scaling = scaleBusSpeed
                    });
                }
            }

            foreach (IdIfController controller in moduleView.Controllers.OfType<IdIfController>())
            {
                variables.AddVariableDescriptor(new CodeItemBasedVariableDescriptor(controller.FiVariableDeclaration)
                {
                    Scaling = scalingOnOff
                });
            }
        }

        protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
        {
            // The view is handed to the implementation file generator, and the method reports true
            // once Save returns.
            IGeneratedCodeFile source = new IdIfImplemenation(this, ModuleView);
            Save(source);

            return true;
        }

        protected override bool ValidateInternal()
        {
            try
            {
                // A view that failed to build is turned into an exception, so both failure paths
                // end in the same catch and return false.
                if (moduleView == null)
                {
                    throw new ArgumentNullException();
                }

                moduleView.Validate();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected override bool UpdateVpuTopologyInternal(IVpuTopology vpuTopology)
        {
            // A missing topology or a view that failed to build ends the update before any change
            // is made.
            if ((vpuTopology == null) || (moduleView == null))
            {
                return false;
            }

            ISimulationSystemTopology systemTopology = vpuTopology.Owner;

            // Remove bus connectors that do not belong to a configured controller
            RemoveTopologyItemsWithoutNameReference(vpuTopology.Connectors,
                ModuleView.Controllers.Select(item => item.Identifier),
                topology => topology.Protocol != BusTopologyProtocol.NotSpecified);

            foreach (var pduItem in moduleView.Pdus)
            {
                foreach (var controller in pduItem.Controllers)
                {
                    // LIN channels map to the CAN bus protocol and every other protocol maps to
                    // FlexRay. The same value is used whenever a new bus or connector is created.
                    BusTopologyProtocol protocol =
                        (controller.Protocol == EnumDsIdBusIfSimulatedProtocol.LIN) ? BusTopologyProtocol.CAN : BusTopologyProtocol.FlexRay;
                    // Buses are looked up by channel name and created only if absent, so
                    // controllers on the same channel share one bus. The last controller processed
                    // sets its speed.
                    IBusTopology busTopology = systemTopology.Buses[controller.ChannelName] ?? systemTopology.Buses.AddNewItem(controller.ChannelName, Guid.NewGuid(), protocol);
                    busTopology.BusSpeed = (uint)controller.ChannelSpeed;

                    // Keyed by the PDU's global identifier, so a PDU with several controllers gets
                    // one message on each controller's bus, carrying the PDU handle and length.
                    IBusMessageTopology messageTopology = busTopology.Messages[pduItem.GlobalIdentifier] ?? busTopology.Messages.AddNewItem(pduItem.GlobalIdentifier, Guid.NewGuid());
                    messageTopology.MessageIdentifier = (uint)pduItem.HandleId;
                    messageTopology.MessageLength = (uint)pduItem.Length;

                    // Connectors are keyed by controller identifier; any that survive the removal
                    // above are reused and rewired to the current bus.
                    IBusConnectorTopology busConnector = vpuTopology.Connectors[controller.Identifier] ?? vpuTopology.Connectors.AddNewItem(controller.Identifier,Guid.NewGuid(), protocol);
                    busConnector.ConnectedBus = (IBusTopology) busTopology;
                    busConnector.ControllerId = (uint)controller.HandleId;

                    // Only RX adds to the received list; every other direction is handled as
                    // transmitted.
                    if (pduItem.Direction == EnumDsIdBusIfPduDirection.RX)
                    {
                        busConnector.ReceivedMessages.Add((IBusMessageTopology) messageTopology);
                    }
                    else
                    {
                        ITransmittedBusMessageTopology transmittedMessageTopology =
                            busConnector.TransmittedMessages[pduItem.GlobalIdentifier] ??
                            busConnector.TransmittedMessages.AddNewItem(pduItem.GlobalIdentifier, Guid.NewGuid());

                        transmittedMessageTopology.ProtocolDataUnitIdentifier = (uint) pduItem.HandleId;
                        // The transmitted entry points back to the bus message through its Id,
                        // which links the connector's send side to the message on the bus.
                        transmittedMessageTopology.ReferencedBusMessageIdentifier = messageTopology.Id;
                    }
                }
            }

            return true;
        }
    }
}
