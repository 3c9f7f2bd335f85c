/*
 * Holds one simulation model: its VPUs, buses, VPU port connections, metadata, metadata file
 * reference and project configuration, with each owned object's Owner set to this instance. The
 * add and remove methods keep Vpus and ProjectConfiguration.VpuConfigurations paired, one
 * VpuConfiguration per VPU, matched later by VPU Id. Validate runs three model-wide checks that
 * report through OffSimMessageForwarder and fold their severities into one result.
 * ConnectUnconnectedPortsByName first prunes invalid connections, then wires unconnected input
 * elements to output elements whose port name, element name and index match. Removing a connection
 * goes through NotifyDirtyFlag, which marks the model dirty and raises the change events.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;

    using Interfaces;
    using Internal;
    using Internal.Validation;

    using Properties;
    using Validation;

    using System.Collections;
    using torneTec.Veos.Common.Libraries.VeosCore;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;

    using Messages;
    using WcfTypes;
    using VeosTypes;

    /// <summary>
    /// This class is a data model container of the VEOS scenario.
    /// </summary>
    [Serializable]
    internal class SimulationSystem : RootObject, ISimulationSystem
    {
        /// <summary>
        /// Runs the XCP-port, port-connection and smart-feature checks in that order, passing each
        /// one's severity to ValidationController.EvaluateResult together with the running result
        /// by reference. A null result means none of the checks reported a finding.
        /// </summary>
        public ConstraintSeverity? Validate(ValidationPhase currentPhase)
        {
            ConstraintSeverity? result = null;
            ValidationController.EvaluateResult(ValidateXcpPorts(), ref result);
            ValidationController.EvaluateResult(ValidateVpuPortConnections(), ref result);
            ValidationController.EvaluateResult(ValidateSmartFeatureManagers(), ref result);

            return result;
        }

        /// <summary>
        /// Finds input data elements fed by more than one source element connection. Each
        /// destination is mapped to the source element that feeds it. For example, if connection A
        /// feeds destination D from source S1 and connection B also lists D, then the second visit
        /// finds D already mapped to S1, reports both ports and returns Error.
        /// </summary>
        private ConstraintSeverity? ValidateVpuPortConnections()
        {
            // most severe result is stored in the validation result
            ConstraintSeverity? result = null;

            IDictionary<IVpuPortDataElement, IVpuPortDataElement> dataElements = new Dictionary<IVpuPortDataElement, IVpuPortDataElement>();

            // check for multiple connectons (the other checks are implicitly ensured)
            foreach (IVpuPortConnection vpuPortConnection in this.VpuPortConnections)
            {
                // Connections without a source port are skipped completely, so their destinations
                // are never counted toward a duplicate.
                if (vpuPortConnection != null && vpuPortConnection.SourcePort != null)
                {
                    foreach (IVpuPortElementConnection vpuPortElementConnection in vpuPortConnection.SourceElements)
                    {
                        foreach (IVpuPortDataElement destination in vpuPortElementConnection.Destinations)
                        {
                            // Only elements of Input or InOut ports are tracked; null destinations
                            // and elements without an owner port are ignored.
                            if (destination != null && destination.Owner != null && destination.Owner.Direction != VpuPortDirection.Output)
                            {
                                IVpuPortBase currentDest = destination.Owner;

                                if (dataElements.ContainsKey(destination))
                                {
                                    // The stored value is the earlier source element, so
                                    // existingDest is the port that sends to this destination, not
                                    // the destination port itself.
                                    IVpuPortBase existingDest = dataElements[destination].Owner;

                                    if (existingDest != null)
                                    {
                                        OffSimMessageForwarder.Submit(new MultipleConnectionsInForVpuPortMessage(currentDest.Name,
                                            currentDest.Id,
                                            currentDest.Owner.Name,
                                            currentDest.Owner.Id,
                                            existingDest.Name,
                                            existingDest.Id,
                                            existingDest.Owner.Name,
                                            existingDest.Owner.Id), OffSimMessageType.InSim);

                                        // Error is assigned directly rather than combined, so any
                                        // duplicate makes the whole check an error.
                                        result = ConstraintSeverity.Error;

                                        // Skipping the re-add keeps the first recorded source, so
                                        // a third sender to the same destination is also reported
                                        // against that first one.
                                        continue;
                                    }

                                    // An earlier entry whose source element has no owner port is
                                    // not treated as a conflict; it is replaced by the current
                                    // source.
                                    dataElements.Remove(destination);
                                }

                                // note that the destination is the Vpu port of the *source element* connection
                                dataElements.Add(destination, vpuPortElementConnection.Source);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Requires every XCP service of every VPU with XCP enabled to use a distinct TCP port,
        /// then checks that a valid metadata file reference points to a simulation project file.
        /// </summary>
        private ConstraintSeverity? ValidateXcpPorts()
        {
            ConstraintSeverity? result = null;

            // check xcp service instances
            List<IXcpServiceInstance> xcpServiceList = new List<IXcpServiceInstance>();

            // Internal and external services are gathered in two passes with the same filter, so
            // both services of one VPU are compared with each other as well as with those of other
            // VPUs.
            xcpServiceList.AddRange(
                this.Vpus.Cast<IVpu>().Where(
                    vpu => vpu != null && vpu.TargetSoftware != null && vpu.TargetSoftware.Configuration != null && vpu.TargetSoftware.Configuration.HasXcp)
                    .Select(vpu => vpu.TargetSoftware.InternalXcpService));

            xcpServiceList.AddRange(
                this.Vpus.Cast<IVpu>().Where(
                    vpu => vpu != null && vpu.TargetSoftware != null && vpu.TargetSoftware.Configuration != null && vpu.TargetSoftware.Configuration.HasXcp)
                    .Select(vpu => vpu.TargetSoftware.ExternalXcpService));

            // Items are compared by their TcpPort value; the check collects every appended item
            // and later exposes the ones whose port is shared.
            var check = new UniquenessCheck<ushort, XcpServiceInstance>(service => service.TcpPort);

            // OfType drops null entries and any IXcpServiceInstance that is not an
            // XcpServiceInstance, so those are never part of the uniqueness check.
            foreach (var service in xcpServiceList.OfType<XcpServiceInstance>())
            {
                check.Append(service);
            }

            if (check.HasNonUniqueItems())
            {
                result = ConstraintSeverity.Error;

                // One message is submitted for each service that the check reports as non-unique.
                foreach (var nonUniqueService in check.NonUniqueItems)
                {
                    OffSimMessageForwarder.Submit(new XcpPortNotUniqueInSystemMessage(nonUniqueService.TcpPort, nonUniqueService.Name), OffSimMessageType.InSim);
                }
            }

            // check for metadata file
            try
            {
                // The file type is compared only when the reference reports itself valid; an
                // invalid or empty reference passes this part of the check.
                if (this.MetaDataFile.IsValid)
                {
                    if (this.MetaDataFile.FileType != FileType.SimulationProject)
                    {
                        result = ConstraintSeverity.Error;
                        OffSimMessageForwarder.Submit(new InvalidFileReferenceDetectedMessage(this.MetaDataFile.Reference.FullName, Enum.GetName(typeof(FileType), this.MetaDataFile.FileType), Enum.GetName(typeof(FileType), FileType.SimulationProject)), OffSimMessageType.InSim);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading the file reference is turned into an Error with an
                // unknown-file-type message instead of being propagated to the caller.
                result = ConstraintSeverity.Error;
                OffSimMessageForwarder.Submit(
                    new InvalidFileReferenceDetectedMessage(this.MetaDataFile.Reference.FullName, ObjectModelResources.UnknownFileType, Enum.GetName(typeof(FileType), FileType.SimulationProject)), OffSimMessageType.InSim);
            }

            return result;
        }

        /// <summary>
        /// Enforces that at most one VPU in the system uses each smart feature (trace file, DS DAQ,
        /// motion service, real-time testing), and that the real-time testing VPU has a TRZ
        /// variable description.
        /// </summary>
        private ConstraintSeverity? ValidateSmartFeatureManagers()
        {
            ConstraintSeverity? result = null;

            // This counts TRC file references, not VPUs: a single VPU with two TRC variable
            // descriptions gives a count of 2 and raises the error.
            int countTraceServices = this.Vpus.Sum(vpu => vpu.VpuFileReferences.VariableDescriptions.Count(fileReference => fileReference.FileType == FileType.TrcFile));

            if (countTraceServices > 1)
            {
                result = ConstraintSeverity.Error;
                OffSimMessageForwarder.Submit(new ToManyVpusWithTrc(countTraceServices), OffSimMessageType.InSim);
            }

            // Unlike the XCP check, these lambdas have no null guards, so every VPU must have
            // TargetSoftware, Configuration and SmartFeatureManagerConfiguration set or the count
            // throws.
            int countDsDaq = this.Vpus.Count(vpu => vpu.TargetSoftware.Configuration.SmartFeatureManagerConfiguration.HasDsDaq);

            if (countDsDaq > 1)
            {
                result = ConstraintSeverity.Error;
                OffSimMessageForwarder.Submit(new ToManyVpusWithDsDaq(countDsDaq), OffSimMessageType.InSim);
            }

            int countMotionService = this.Vpus.Count(vpu => vpu.TargetSoftware.Configuration.SmartFeatureManagerConfiguration.HasMotionService);

            if (countMotionService > 1)
            {
                result = ConstraintSeverity.Error;
                OffSimMessageForwarder.Submit(new ToManyVpusWithMotionService(countMotionService), OffSimMessageType.InSim);
            }

            int countsRealTimeTesting = this.Vpus.Count(vpu => vpu.TargetSoftware.Configuration.SmartFeatureManagerConfiguration.HasRealTimeTesting);

            if (countsRealTimeTesting > 1)
            {
                result = ConstraintSeverity.Error;
                OffSimMessageForwarder.Submit(new ToManyVpusWithRealTimeTesting(countsRealTimeTesting), OffSimMessageType.InSim);
            }

            // Only the first VPU with real-time testing is checked for a TRZ file; any extra ones
            // have already produced the count error above.
            var realTimeTestingVpu = this.Vpus.FirstOrDefault(vpu => vpu.TargetSoftware.Configuration.SmartFeatureManagerConfiguration.HasRealTimeTesting);

            if (realTimeTestingVpu != null)
            {
                // The TRZ file is searched among that VPU's variable descriptions by FileType
                // only; its validity is not examined here.
                IFileReference trzFile = realTimeTestingVpu.VpuFileReferences.VariableDescriptions.FirstOrDefault(fileReference => fileReference.FileType == FileType.TrzFile);

                if (trzFile == null)
                {
                    result = ConstraintSeverity.Error;
                    OffSimMessageForwarder.Submit(new MissingTrzFile(realTimeTestingVpu.Name), OffSimMessageType.InSim);
                }
            }

            return result;
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.MetaData" />.
        /// </summary>
        [Validation(Constraints.Recursive, ExecutionPhase = ValidationPhase.Always, OverriddenSeverity = ConstraintSeverity.Error)]
        public IMetaDataInfo MetaData
        {
            // Validated recursively in every phase, with findings raised to Error.
            get;
            private set;
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.MetaDataFile" />.
        /// </summary>
        public IFileReference MetaDataFile
        {
            // Has no validation attribute here; its file type is checked by ValidateXcpPorts
            // instead.
            get;
            private set;
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.ProjectConfiguration" />.
        /// </summary>
        [Validation(Constraints.Recursive, ExecutionPhase = ValidationPhase.Always, OverriddenSeverity = ConstraintSeverity.Error)]
        public IProjectConfiguration ProjectConfiguration
        {
            // Validated recursively in every phase with Error severity; it also holds the
            // VpuConfigurations kept paired with Vpus.
            get;
            private set;
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.Vpus" />.
        /// </summary>
        [Validation(Constraints.NotEmpty, ExecutionPhase = ValidationPhase.VpuPortConnectionCheck, OverriddenSeverity = ConstraintSeverity.Warning)]
        [Validation(Constraints.UniqueNames, ExecutionPhase = ValidationPhase.Always)]
        [Validation(Constraints.Recursive, ExecutionPhase = ValidationPhase.Always, OverriddenSeverity = ConstraintSeverity.Ignore)]
        [Validation(Constraints.NotEmpty, ExecutionPhase = ValidationPhase.ExplicitModelChecking, OverriddenSeverity = ConstraintSeverity.Error)]
        [Validation(Constraints.NotEmpty, ExecutionPhase = ValidationPhase.ModelLoading, OverriddenSeverity = ConstraintSeverity.Warning)]
        public IReadOnlyElementCollection<IVpu> Vpus
        {
            // An empty VPU list is a warning during model loading and the port-connection check
            // but an error in explicit model checking; the recursive check on the VPUs is set to
            // Ignore.
            get;
            private set;
        }

        /// <summary>
        /// Backing field for VpuPortConnections; the constructor writes it directly, which bypasses
        /// the notifying setter.
        /// </summary>
        private IReadOnlyElementCollection<IVpuPortConnection> vpuPortConnections;

        /// <summary>
        /// See <see cref="ISimulationSystem.VpuPortConnections" />.
        /// </summary>
        [Validation(Constraints.Recursive, ExecutionPhase = ValidationPhase.Always, OverriddenSeverity = ConstraintSeverity.Error)]
        public IReadOnlyElementCollection<IVpuPortConnection> VpuPortConnections
        {
            get { return this.vpuPortConnections; }

            private set
            {
                // Assignments go through SetPropertyValue with NotifyPropertyChangedEx as the
                // notifier and an empty callback.
                this.SetPropertyValue(ref this.vpuPortConnections, value, () => { }, this.NotifyPropertyChangedEx, null);
            }
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.Buses" />.
        /// </summary>
        [Validation(Constraints.UniqueNames, ExecutionPhase = ValidationPhase.Always)]
        [Validation(Constraints.Recursive, ExecutionPhase = ValidationPhase.Always, OverriddenSeverity = ConstraintSeverity.Error)]
        public IReadOnlyElementCollection<IBus> Buses
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates empty collections and owned child objects with Owner set to this system, so the
        /// add and remove methods can cast the collections and append to them right away.
        /// </summary>
        public SimulationSystem()
        {
            this.MetaData = new MetaDataInfo {Owner = this};

            this.MetaDataFile = new FileReference {Owner = this};

            this.Vpus = new ReadOnlyElementCollection<IVpu>();

            this.vpuPortConnections = new ReadOnlyElementCollection<IVpuPortConnection>();

            this.Buses = new ReadOnlyElementCollection<IBus>();

            this.ProjectConfiguration = new ProjectConfiguration {Owner = this};
        }

        /// <summary>
        /// Used to notify the simulation system about any changes in general.
        /// </summary>
        public event Action<object, PropertyChangedEventArgs> SimulationPropertyChanged;
        /// <summary>
        /// Used to notify subscribers when a VPU port and its parent VPU are disconnected.
        /// </summary>
        public event Action<object, PropertyChangedEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Used to determine wheter any (input) properties of the model have been changed
        /// </summary>
        public bool IsPropertyChanged { get; internal set; }

        /// <summary>
        /// See <see cref="ISimulationSystem.AddNewVpu" />.
        /// </summary>
        public IVpu AddNewVpu(Guid guid)
        {
            // The new VPU takes the caller's GUID, and a matching VpuConfiguration is added so
            // that FindExistingVpuConfiguration can later find it by that Id.
            IVpu vpu = new Vpu {Owner = this, Id = guid};

            (vpu.MetaData as MetaDataInfo).Owner = this;

            ((ReadOnlyElementCollection<IVpu>)this.Vpus).Add(vpu);

            // The configuration is owned by ProjectConfiguration, not by the system, and
            // references the VPU it was created for.
            var vpuConfiguration = new VpuConfiguration(vpu) { Owner = this.ProjectConfiguration };

            ((ReadOnlyElementCollection<IVpuConfiguration>)this.ProjectConfiguration.VpuConfigurations).Add(vpuConfiguration);

            return vpu;
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.AddVpu" />.
        /// </summary>
        public void AddVpu(IVpu vpu)
        {
            // Deliberately NOT changing the vpu GUIDs.
            ((Vpu)vpu).Owner = this;
            ((ReadOnlyElementCollection<IVpu>)this.Vpus).Add(vpu);

            // Like AddNewVpu, a fresh VpuConfiguration is added for the VPU; the cast above means
            // only concrete Vpu instances are accepted, other IVpu implementations throw
            // InvalidCastException.
            VpuConfiguration vpuConfiguration = new VpuConfiguration(vpu) { Owner = this.ProjectConfiguration };
            ((ReadOnlyElementCollection<IVpuConfiguration>)this.ProjectConfiguration.VpuConfigurations).Add(vpuConfiguration);
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.RemoveVpu" />.
        /// </summary>
        public void RemoveVpu(IVpu vpu)
        {
            ((ReadOnlyElementCollection<IVpuConfiguration>)this.ProjectConfiguration.VpuConfigurations).Remove(this.FindExistingVpuConfiguration(vpu));
            ((ReadOnlyElementCollection<IVpu>)this.Vpus).Remove(vpu);
            // The configuration is removed first, then the VPU; the reference check then
            // disconnects or removes port connections whose ports belonged to the removed VPU,
            // since their owner Id is no longer in Vpus.
            this.CheckAndRemoveInvalidReferences();
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.AddNewBus" />.
        /// </summary>
        public IBus AddNewBus(Guid busId, BusProtocolType protocolType)
        {
            // The bus takes the caller's GUID and protocol type; unlike VPUs, buses get no
            // configuration entry.
            IBus bus = new Bus { Owner = this, Id = busId, ProtocolType = protocolType };

            ((ReadOnlyElementCollection<IBus>)this.Buses).Add(bus);

            return bus;
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.AddBus" />.
        /// </summary>
        public void AddBus(IBus bus)
        {
            ((Bus)bus).Owner = this;
            // Deliberately NOT changing the bus GUIDs.
            ((ReadOnlyElementCollection<IBus>)this.Buses).Add(bus);
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.RemoveBus" />.
        /// </summary>
        public void RemoveBus(IBus bus)
        {
            ((ReadOnlyElementCollection<IBus>)this.Buses).Remove(bus);
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.AddNewVpuPortConnection(IVpuPortBase)" />.
        /// </summary>
        public IVpuPortConnection AddNewVpuPortConnection(IVpuPortBase sourcePort)
        {
            // The connection's source port is set before it is added to VpuPortConnections.
            IVpuPortConnection vpuPortConnection = new VpuPortConnection(this);
            vpuPortConnection.SetSourcePortReference(sourcePort);
            ((ReadOnlyElementCollection<IVpuPortConnection>)this.VpuPortConnections).Add(vpuPortConnection);
            return vpuPortConnection;
        }


        /// <summary>
        /// See <see cref="ISimulationSystem.AddNewVpuPortConnection(IVectorialVpuPort, uint)" />.
        /// </summary>
        public IVpuPortConnection AddNewVpuPortConnection(IVectorialVpuPort sourcePort, uint elementIndex)
        {
            // Same as the scalar variant, but the connection is bound to one element of the
            // vectorial source port, selected by elementIndex.
            IVpuPortConnection vpuPortConnection = new VpuPortConnection(this);
            vpuPortConnection.SetSourcePortReference(sourcePort, elementIndex);
            ((ReadOnlyElementCollection<IVpuPortConnection>)this.VpuPortConnections).Add(vpuPortConnection);
            return vpuPortConnection;
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.AddVpuPortConnection" />.
        /// </summary>
        public void AddVpuPortConnection(IVpuPortConnection vpuPortConnection)
        {
            ((ReadOnlyElementCollection<IVpuPortConnection>)this.VpuPortConnections).Add(vpuPortConnection);
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.RemoveVpuPortConnection" />.
        /// </summary>
        public void RemoveVpuPortConnection(IVpuPortConnection vpuPortConnection)
        {
            ((ReadOnlyElementCollection<IVpuPortConnection>)this.VpuPortConnections).Remove(vpuPortConnection);
            // Removal marks the model dirty and raises SimulationPropertyChanged, with the method
            // name given as the property name.
            NotifyDirtyFlag(this, new PropertyChangedEventArgs("RemoveVpuPortConnection"));
        }

        /// <summary>
        /// Always sets IsDirty. SimulationPropertyChanged is raised only if it has subscribers, and
        /// ConnectionStateChanged is nested under that test: it fires only for element-connection
        /// senders and only when SimulationPropertyChanged also has a subscriber.
        /// </summary>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            this.IsDirty = true;

            if (this.SimulationPropertyChanged != null)
            {
                this.SimulationPropertyChanged(sender, propertyChangedEventArgs);

                // Other senders, such as the system itself during RemoveVpuPortConnection, raise
                // only the general event.
                if (sender is IVpuPortElementConnection && ConnectionStateChanged != null)
                {
                    ConnectionStateChanged(sender, propertyChangedEventArgs);
                }
            }
        }

        /// <summary>
        /// See <see cref="ISimulationSystem.ConnectUnconnectedPortsByName" />.
        /// </summary>
        public int ConnectUnconnectedPortsByName()
        {
            // Returns the number of destination elements newly linked; an element that is skipped
            // because it already has a sender is not counted.
            int numberOfCreatedConnections = 0;

            // Stale connections are pruned first, so a removed VPU's connection cannot be reused
            // as an existing connection below.
            CheckAndRemoveInvalidVpuPortConnections();

            var sourceElementsList = new List<IVpuPortDataElement>();
            List<IVpuPortDataElement> destinationElementsList = new List<IVpuPortDataElement>();

            // Destinations are only unconnected elements of Input ports, while sources are every
            // element of Output and InOut ports, so an InOut port is only ever a source here.
            FindDisconnectedDestElements(ref destinationElementsList);

            IEnumerable<IVpuPortBase> vpuOutputPortList;
            CreateOutPortElementList(sourceElementsList, out vpuOutputPortList);

            // Keys have the form Id/portName/elementName/elementIndex; ToDictionary throws if two
            // elements produce the same key.
            IDictionary<string, IVpuPortDataElement> sourceSignalNamesDictionary = sourceElementsList.ToDictionary(
                el => el.Id + $"/{el.Owner.Name}/{el.Name}/{el.ElementIndex}");
            IDictionary<string, IVpuPortDataElement> destinationSignalNamesDictionary = destinationElementsList.ToDictionary(
                el => el.Id + $"/{el.Owner.Name}/{el.Name}/{el.ElementIndex}");

            foreach (string namePortIndexPair in sourceSignalNamesDictionary.Keys)
            {
                // Cutting at the first slash keeps only "/port/element/index" with its leading
                // slash. For example, source key "a/Speed/Speed/0" gives "/Speed/Speed/0", which
                // matches destination "b/Speed/Speed/0" but not "b/MySpeed/Speed/0", because the
                // slash must come directly before the port name.
                int index = namePortIndexPair.IndexOf("/", StringComparison.Ordinal);
                string portIndexPair = namePortIndexPair.Substring(index);

                IEnumerable<string> destinationKeys = from k in destinationSignalNamesDictionary.Keys
                                                      where k.EndsWith(portIndexPair)
                                                      select k;

                IVpuPortDataElement sourceElement = sourceSignalNamesDictionary[namePortIndexPair];
                foreach (string destinationKey in destinationKeys)
                {
                    IVpuPortDataElement destinationElement = destinationSignalNamesDictionary[destinationKey];

                    // For a scalar destination, the source element's existing connection is reused
                    // if there is one; otherwise a new connection is started from the source port.
                    if (destinationElement.Owner is IScalarVpuPort)
                    {
                        // Destinations were collected without a sender, so a set reference here
                        // means it was linked after the list was built, for example by an earlier
                        // source with the same names; the later source is then reported instead of
                        // connected.
                        if (destinationElement.SourceElementReference == null)
                        {
                            IVpuPortElementConnection existingVpuPortConnection = FindExistingConnectionForOutPortElement(sourceElement);
                            IVpuPortConnection vpuPortConnection = existingVpuPortConnection != null
                                                                       ? existingVpuPortConnection.Owner
                                                                       : AddNewVpuPortConnection(sourceElement.Owner);

                            vpuPortConnection.ConnectToVpuPort((IScalarVpuPort) destinationElement.Owner);
                            numberOfCreatedConnections++;
                        }
                        else
                        {
                            OffSimMessageForwarder.Submit(
                                new DestinationVpuPortMustHaveOnlyOneSenderMessage(
                                    destinationElement.Name,
                                    destinationElement.Name,
                                    sourceElement.Owner.Name,
                                    new OffSimMessageParameter(destinationElement.Owner.Id, destinationElement.Owner.Name),
                                    new OffSimMessageParameter(destinationElement.Id, destinationElement.Name),
                                    new OffSimMessageParameter(sourceElement.Owner.Id, sourceElement.Owner.Name)), OffSimMessageType.InSim);
                        }

                    }
                    else if (destinationElement.Owner is IVectorialVpuPort)
                    {
                        // For a vectorial destination, the source owner is cast to
                        // IVectorialVpuPort, so a scalar source whose names and index match a
                        // vectorial destination throws InvalidCastException.
                        if (destinationElement.SourceElementReference == null)
                        {
                            IVpuPortConnection vpuPortConnection = null;
                            IVpuPortElementConnection existingVpuPortConnection = FindExistingConnectionForOutPortElement(sourceElement);
                            if (existingVpuPortConnection == null)
                            {
                                // A new connection is bound to the specific source element index
                                // so that it carries only that element.
                                vpuPortConnection = AddNewVpuPortConnection((IVectorialVpuPort)sourceElement.Owner, sourceElement.ElementIndex);
                            }
                            else
                            {
                                vpuPortConnection = existingVpuPortConnection.Owner;
                            }

                            // The destination's own element index is passed, so element i of the
                            // source links to element i of the destination, as required by the key
                            // match.
                            vpuPortConnection.ConnectToVpuPort((IVectorialVpuPort)destinationElement.Owner, destinationElement.ElementIndex);
                            numberOfCreatedConnections++;
                        }
                        else
                        {
                            OffSimMessageForwarder.Submit(
                                new DestinationVpuPortMustHaveOnlyOneSenderMessage(
                                    destinationElement.Name,
                                    destinationElement.Name,
                                    sourceElement.Owner.Name,
                                    new OffSimMessageParameter(destinationElement.Owner.Id, destinationElement.Owner.Name),
                                    new OffSimMessageParameter(destinationElement.Id, destinationElement.Name),
                                    new OffSimMessageParameter(sourceElement.Owner.Id, sourceElement.Owner.Name)), OffSimMessageType.InSim);
                        }
                    }
                }
            }

            return numberOfCreatedConnections;
        }

        /// <summary>
        /// Adds every element of each Output and InOut port whether or not it is already connected,
        /// because one source element may feed several destinations. Any port that is not scalar is
        /// cast to IVectorialVpuPort.
        /// </summary>
        private void CreateOutPortElementList(List<IVpuPortDataElement> sourceElementsList, out IEnumerable<IVpuPortBase> vpuOutputPortList)
        {
            vpuOutputPortList =
                from vpu in Vpus
                from p in vpu.VpuPorts
                where ((p.Direction == VpuPortDirection.Output) || (p.Direction == VpuPortDirection.InOut))
                select p;

            foreach (IVpuPortBase vpuPort in vpuOutputPortList)
            {
                if (vpuPort is IScalarVpuPort)
                {
                    IScalarVpuPort scalarVpuPort = (IScalarVpuPort)vpuPort;
                    sourceElementsList.Add(scalarVpuPort.Element);
                }
                else
                {
                    IVectorialVpuPort vectorialVpuPort = (IVectorialVpuPort)vpuPort;
                    sourceElementsList.AddRange(vectorialVpuPort.Elements);
                }
            }
        }

        /// <summary>
        /// Takes only Input ports; the ref parameter is filled in place by FindElementList.
        /// </summary>
        private void FindDisconnectedDestElements(ref List<IVpuPortDataElement> disconnectedDestinationElements)
        {
            IEnumerable<IVpuPortBase> vpuInputPortList =
                from vpu in Vpus
                from p in vpu.VpuPorts
                where p.Direction == VpuPortDirection.Input
                select p;

            FindElementList(disconnectedDestinationElements, vpuInputPortList);
        }

        /// <summary>
        /// An element is kept only if it is not connected and has no source reference; vectorial
        /// ports contribute just their qualifying elements.
        /// </summary>
        private static void FindElementList(List<IVpuPortDataElement> elements, IEnumerable<IVpuPortBase> vpuPortList)
        {
            foreach (IVpuPortBase vpuPort in vpuPortList)
            {
                if (vpuPort is IScalarVpuPort)
                {

                    IScalarVpuPort scalarVpuPort = (IScalarVpuPort)vpuPort;
                    if (!scalarVpuPort.Element.IsConnected && scalarVpuPort.Element.SourceElementReference == null)
                    {
                        elements.Add(scalarVpuPort.Element);
                    }
                }
                else
                {
                    IVectorialVpuPort vectorialVpuPort = (IVectorialVpuPort)vpuPort;
                    elements.AddRange(
                        vectorialVpuPort.Elements.Where(
                            portDataElement => !portDataElement.IsConnected && portDataElement.SourceElementReference == null));
                }
            }
        }

        /// <summary>
        /// Returns the first connection whose SourcePort is the same instance as sourcePort, or
        /// null for a null or Input port.
        /// </summary>
        private IVpuPortConnection FindExistingConnectionForOutPort(IVpuPortBase sourcePort)
        {
            if (sourcePort == null || sourcePort.Direction == VpuPortDirection.Input)
            {
                return null;
            }

            return this.VpuPortConnections.Where(
                vpuPortConnection1 => vpuPortConnection1 != null &&
                                    vpuPortConnection1.SourcePort != null).FirstOrDefault(
                                        vpuPortConnection => vpuPortConnection.SourcePort == sourcePort);
        }

        /// <summary>
        /// Flattens every connection's source element connections and returns the first whose
        /// Source is this exact element instance; its Owner is the connection that
        /// ConnectUnconnectedPortsByName reuses. The element's Owner must be non-null because its
        /// Direction is read before any lookup.
        /// </summary>
        private IVpuPortElementConnection FindExistingConnectionForOutPortElement(IVpuPortDataElement vpuPortDataElement)
        {
            if (vpuPortDataElement == null || vpuPortDataElement.Owner.Direction == VpuPortDirection.Input)
            {
                return null;
            }

            var sourceElementsWithTargets = this.VpuPortConnections.SelectMany(
                vpuPortConnection => vpuPortConnection.SourceElements, (vpuPortConnection, sourceElementConnection) => new { vpuPortConnection, sourceElementConnection });

            var sourceElementWithTarget =
                sourceElementsWithTargets.Where(k => k.sourceElementConnection.Source == vpuPortDataElement).FirstOrDefault();

            if (sourceElementWithTarget != null)
            {
                return sourceElementWithTarget.sourceElementConnection;
            }

            return null;
        }

        /// <summary>
        /// Matches by VPU Id rather than by reference and returns null when no configuration refers
        /// to the VPU.
        /// </summary>
        private IVpuConfiguration FindExistingVpuConfiguration(IVpu vpu)
        {
            return this.ProjectConfiguration.VpuConfigurations.FirstOrDefault(vpuConfiguration => vpuConfiguration.ReferencedVpu != null && vpuConfiguration.ReferencedVpu.Id == vpu.Id);
        }

        /// <summary>
        /// See <see cref="RootObject.CheckAndRemoveInvalidReferences" />.
        /// </summary>
        public override void CheckAndRemoveInvalidReferences()
        {
            // VPUs and buses clean their own references first; port connections are pruned after
            // both. Only concrete Vpu and Bus instances take part.
            foreach (var vpu in this.Vpus.OfType<Vpu>())
            {
                vpu.CheckAndRemoveInvalidReferences();
            }

            foreach (var bus in this.Buses.OfType<Bus>())
            {
                if (bus != null)
                {
                    bus.CheckAndRemoveInvalidReferences();
                }
            }

            this.CheckAndRemoveInvalidVpuPortConnections();
        }

        /// <summary>
        /// This method is referenced from CheckAndRemoveInvalidReferences() being called as soons as references are
        /// validated.
        /// Right, now it is important to be called prior than vpu port checks that are executed as part of the
        /// current validation round.
        /// </summary>
        private void CheckAndRemoveInvalidVpuPortConnections()
        {
            // A snapshot is iterated because RemoveVpuPortConnection changes the collection during
            // the loop.
            foreach (var vpuPortConnection in this.VpuPortConnections.ToArray())
            {
                // The removal conditions are checked one after another, so one connection can be
                // passed to RemoveVpuPortConnection more than once in a single pass, and it still
                // reaches the steps below.
                if (vpuPortConnection.SourcePort == null || !vpuPortConnection.DestinationPorts.Any())
                {
                    this.RemoveVpuPortConnection(vpuPortConnection);
                }

                // A connection whose source port belongs to a VPU no longer in Vpus, looked up by
                // Id, is removed as a whole.
                if (vpuPortConnection.SourcePort != null && vpuPortConnection.SourcePort.Owner != null && !this.Vpus.Contains(vpuPortConnection.SourcePort.Owner.Id))
                {
                    this.RemoveVpuPortConnection(vpuPortConnection);
                }

                if (vpuPortConnection.DestinationPorts.LongLength == 0)
                {
                    this.RemoveVpuPortConnection(vpuPortConnection);
                }
                else
                {
                    // Destinations on VPUs that are gone are disconnected one by one, which keeps
                    // the rest of the connection.
                    foreach (var destinationPort in vpuPortConnection.DestinationPorts)
                    {
                        if (destinationPort != null && destinationPort.Owner != null && !this.Vpus.Contains(destinationPort.Owner.Id))
                        {
                            vpuPortConnection.DisconnectFromVpuPort(destinationPort);
                        }
                    }
                }

                // Finally the connection cleans its own element-level references if it implements
                // IReferenceHolder.
                var referenceHolder = vpuPortConnection as IReferenceHolder;

                if (referenceHolder != null)
                {
                    referenceHolder.CheckAndRemoveInvalidReferences();
                }
            }
        }
    }
}
