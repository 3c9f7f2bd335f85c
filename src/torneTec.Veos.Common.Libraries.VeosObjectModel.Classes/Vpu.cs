namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;

    using torneTec.Veos.Common.Libraries.VeosCore;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Enums;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
    using torneTec.Veos.Common.Libraries.VeosTypes;

    /// <summary>
    /// A concrete representation of <see cref="Vpu"/>.
    /// </summary>
    /// <seealso cref="Base.NamedSimulationObject" />
    /// <seealso cref="IVpu" />
    internal class Vpu : NamedSimulationObject, IVpu
    {
        /// <summary>
        /// The downloaded file identification hash.
        /// </summary>
        private string downloadedFileIdentificationHash;

        /// <summary>
        /// Initializes a new instance of the <see cref="Vpu"/> class.
        /// </summary>
        public Vpu()
        {
            this.MetaData = new MetaDataInfo { Owner = this.Owner };
            this.TargetSimulationModule = new TargetSimulationModule();
            this.VpuFileReferences = new VpuFileReferences(this);

            // The add and remove methods cast these properties back to ReadOnlyElementCollection.
            // The properties must keep holding that concrete type, or those casts throw
            // InvalidCastException.
            this.VpuPorts = new ReadOnlyElementCollection<IVpuPortBase>();
            this.BusControllers = new ReadOnlyElementCollection<IBusController>();
            this.TargetSoftware = new TargetSoftware(this);
        }

        /// <summary>
        /// Gets the simulation system (vecu or simulator) that defines the
        /// project's simulation structure and the associated memory maps (if
        /// vecu). This parent child relationship defines the simulation's
        /// object structure.
        /// </summary>
        [Validation(Constraints.AvailabilityCheck | Constraints.IsNecessary, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim, OverriddenSeverity = ConstraintSeverity.Critical)]
        public ISimulationSystem Owner { get; set; }

        /// <summary>
        /// Gets the current serial communication baud rate for creating system architecture.
        /// </summary>
        /// <value>
        /// the serial communication baud rate.
        /// </value>
        public SerialBaudRate PreBuildSerialCommunicationBaudRate => this.TargetSoftware.Configuration.CommandInterpreterSerialBaudRate;

        /// <summary>
        /// Gets the meta information attached to the Vpu.
        /// </summary>
        [Validation(Constraints.IsNecessary, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim, OverriddenSeverity = ConstraintSeverity.Critical)]
        public IMetaDataInfo MetaData { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Vpu is part of the
        /// disturbance generation, the environment model, or a Vecu as one of
        /// many constituent models.
        /// </summary>
        /// <remarks>
        /// The <see cref="VpuKind"/> may change during the lifetime of the
        /// simulation. This information is stored in order to create an
        /// appropriate simulator project file when exporting it into the
        /// simulator for interactive opens.
        /// </remarks>
        public VpuKind VpuKind { get; set; }

        /// <summary>
        /// Gets the settings for the various target simulation modules.
        /// </summary>
        [Validation(Constraints.IsNecessary, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim, OverriddenSeverity = ConstraintSeverity.Critical)]
        public ITargetSimulationModule TargetSimulationModule { get; private set; }

        /// <summary>
        /// Gets the implementation product of the <see cref="Vpu"/>, no matter
        /// whether is has been built by TargetLink or imported as precompiled
        /// archive.
        /// </summary>
        public IVpuFileReferences VpuFileReferences { get; private set; }

        /// <summary>
        /// Gets the collection of VPU ports.
        /// </summary>
        [Validation(Constraints.IsNecessary, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim, OverriddenSeverity = ConstraintSeverity.Critical)]
        [Validation(Constraints.AvailabilityCheck | Constraints.IsNecessary | Constraints.HasElements, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim)]
        public IReadOnlyElementCollection<IVpuPortBase> VpuPorts { get; private set; }

        /// <summary>
        /// Gets the collection of bus controllers.
        /// </summary>
        [Validation(Constraints.IsNecessary, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim, OverriddenSeverity = ConstraintSeverity.Critical)]
        [Validation(Constraints.AvailabilityCheck | Constraints.IsNecessary | Constraints.HasElements, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim)]
        public IReadOnlyElementCollection<IBusController> BusControllers { get; private set; }

        /// <summary>
        /// Gets the target specific software configuration of the <see cref="Vpu"/>.
        /// </summary>
        [Validation(Constraints.IsNecessary, ExecutionPhase = ValidationPhase.Create | ValidationPhase.CoSim, OverriddenSeverity = ConstraintSeverity.Critical)]
        public ITargetSoftware TargetSoftware { get; private set; }

        /// <summary>
        /// Gets the Vpu type icon.
        /// </summary>
        public Image TypeIcon
        {
            get
            {
                // Vecu and RealTimeVecu share one icon. Every other kind, including values added
                // later, shows the generic VPU icon.
                switch (this.VpuKind)
                {
                    case VpuKind.Environment:
                        return ObjectModelResources.EnvironmentVpu;
                    case VpuKind.Vecu:
                    case VpuKind.RealTimeVecu:
                        return ObjectModelResources.VecuVpu;
                    default:
                        return ObjectModelResources.Vpu;
                }
            }
        }

        /// <summary>
        /// Gets or sets the hash code of the vpu file that has been downloaded
        /// to the real-time system.
        /// </summary>
        [Validation(Constraints.AvailabilityCheck, ExecutionPhase = ValidationPhase.Download, OverriddenSeverity = ConstraintSeverity.Warning)]
        public string DownloadedFileIdentificationHash
        {
            get
            {
                return this.downloadedFileIdentificationHash;
            }

            set
            {
                // While no hash is stored yet (null, empty or whitespace), any value is taken
                // without comparison. Once a hash is stored, assigning the same value is a no-op,
                // and the comparison is ordinal and case-sensitive.
                if (!string.IsNullOrWhiteSpace(this.downloadedFileIdentificationHash))
                {
                    if (string.Equals(this.DownloadedFileIdentificationHash, value, StringComparison.InvariantCulture))
                    {
                        return;
                    }

                    var downloadFileChecksumModifiedMessage = new DownloadFileChecksumModifiedMessage(this.Name, this.Id);
                }

                this.downloadedFileIdentificationHash = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [code coverage supported].
        /// </summary>
        /// <value>
        /// <c>true</c> if [code coverage supported]; otherwise, <c>false</c>.
        /// </value>
        public bool CodeCoverageSupported { get; set; }

        /// <summary>
        /// Gets a reference to the configuration which is referencing this instance.
        /// </summary>
        /// <value>
        /// The configuration.
        /// </value>
        public IVpuConfiguration Configuration
        {
            get
            {
                // Without an owner there is no project configuration to search.
                if (this.Owner == null)
                {
                    return null;
                }

                var config = this.Owner.ProjectConfiguration;

                // The new style VPUs reference the configuration not vice
                // versa. It can be assumed that there are very few vpu
                // instances in a project compared to configurations, thus it
                // appears to be better to search in the reversed order.
                var configs = config.VpuConfigurations.Where((configuration) => (System.Object)configuration.ReferencedVpu == (System.Object)this);
                // Returns null when no VPU configuration in the owner's project references this
                // instance. The casts to object force a reference comparison, so an overloaded
                // equality operator on the configuration's type cannot match a different VPU.
                return configs.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets the reason for denying the download process of the VPU.
        /// </summary>
        public string VpuSimulationDenialReason { get; set; }

        /// <summary>
        /// Adds a new <see cref="IScalarVpuPort"/> to the list of <see cref="VpuPorts"/>.
        /// </summary>
        /// <param name="id">The id. Should be a new guid.</param>
        public IScalarVpuPort AddNewScalarVpuPort(Guid id)
        {
            // The owner is set before the port enters the collection, so the port already refers
            // to this VPU when it is added. The caller supplies the id, and no uniqueness check is
            // made here.
            var port = new ScalarVpuPort { Owner = this, Id = id };

            ((ReadOnlyElementCollection<IVpuPortBase>)this.VpuPorts).Add(port);

            return port;
        }

        /// <summary>
        /// Adds scalar VPU port for deserializing purpose, only used in memento.
        /// </summary>
        /// <param name="vpuPort">The vpu port.</param>
        public void AddScalarVpuPort(IScalarVpuPort vpuPort)
        {
            ((VpuPortBase)vpuPort).Owner = this;

            ((ReadOnlyElementCollection<IVpuPortBase>)this.VpuPorts).Add(vpuPort);
        }

        /// <summary>
        /// Adds a new <see cref="IVectorialVpuPort"/> to the list of <see cref="VpuPorts"/>.
        /// </summary>
        /// <param name="id">The id. Should be a new guid.</param>
        public IVectorialVpuPort AddNewVectorialVpuPort(Guid id)
        {
            var port = new VectorialVpuPort { Owner = this, Id = id };

            ((ReadOnlyElementCollection<IVpuPortBase>)this.VpuPorts).Add(port);

            return port;
        }

        /// <summary>
        /// Adds vectorial VPU port for deserializing purpose, only used in memento.
        /// </summary>
        /// <param name="vpuPort">The vpu port.</param>
        public void AddVectorialVpuPort(IVectorialVpuPort vpuPort)
        {
            ((VpuPortBase)vpuPort).Owner = this;

            ((ReadOnlyElementCollection<IVpuPortBase>)this.VpuPorts).Add(vpuPort);
        }

        /// <summary>
        /// Removes the <paramref name="vpuPort"/> from <see cref="VpuPorts"/>.
        /// </summary>
        /// <param name="vpuPort">The VPU port.</param>
        public void RemoveVpuPort(IVpuPortBase vpuPort)
        {
            ((ReadOnlyElementCollection<IVpuPortBase>)this.VpuPorts).Remove(vpuPort);
        }

        /// <summary>
        /// Adds a new <see cref="IdealizedBusController"/> to the list of <see cref="BusControllers"/>.
        /// </summary>
        /// <param name="id">The id. Should be a new guid.</param>
        /// <param name="protocolType">Type of the protocol.</param>
        public IBusController AddNewBusController(Guid id, BusProtocolType protocolType)
        {
            IBusController busController;

            switch (protocolType)
            {
                case BusProtocolType.Can:
                    // CAN gets the dedicated controller. Every other protocol, including ones
                    // added to the enum later, falls through to an idealized controller that
                    // carries the protocol type.
                    busController = new CanBusController() { Owner = this, Id = id };
                    break;
                default:
                    busController = new IdealizedBusController(protocolType) { Owner = this, Id = id };
                    break;
            }

            ((ReadOnlyElementCollection<IBusController>)this.BusControllers).Add(busController);

            return busController;
        }

        /// <summary>
        /// Adds the specified bus controller to the bus controller collection (only used in Memento).
        /// </summary>
        /// <param name="busController">The bus controller.</param>
        public void AddBusController(IBusController busController)
        {
            ((BusControllerBase)busController).Owner = this;
            ((ReadOnlyElementCollection<IBusController>)this.BusControllers).Add(busController);
        }

        /// <summary>
        /// Removes the bus controller.
        /// </summary>
        /// <param name="busController">The bus controller.</param>
        public void RemoveBusController(IBusController busController)
        {
            ((ReadOnlyElementCollection<IBusController>)this.BusControllers).Remove(busController);
        }

        /// <summary>
        /// Validates the <see cref="Vpu"/> if it satisfies the provided constraints.
        /// </summary>
        /// <param name="currentPhase">The current validation phase.</param>
        /// <returns>
        /// The violated <see cref="ConstraintSeverity" />.
        /// </returns>
        public ConstraintSeverity? Validate(ValidationPhase currentPhase)
        {
            ConstraintSeverity? returnValue = null;

            // All three checks always run, even after an earlier one reports a violation, so every
            // check still submits its messages. The combined result starts as null, meaning no
            // violation.
            ValidationController.EvaluateResult(this.ValidateVpuPorts(), ref returnValue);
            ValidationController.EvaluateResult(this.ValidateVpuPortConnections(), ref returnValue);
            ValidationController.EvaluateResult(this.ValidateDenial(currentPhase), ref returnValue);

            return returnValue;
        }

        /// <summary>
        /// Checks the and removes invalid references.
        /// </summary>
        public void CheckAndRemoveInvalidReferences()
        {
            // OfType only yields controllers derived from BusControllerBase, so controllers of any
            // other implementation are skipped here.
            foreach (var busController in this.BusControllers.OfType<BusControllerBase>())
            {
                if (busController != null)
                {
                    busController.CheckAndRemoveInvalidReferences();
                }
            }
        }

        /// <summary>
        /// Validate the VpuPorts of the <see cref="Vpu"/>.
        /// </summary>
        /// <returns>
        /// The violated <see cref="ConstraintSeverity" />.
        /// </returns>
        private ConstraintSeverity? ValidateVpuPorts()
        {
            // VpuPorts
            var duplicationChecker = new UniquenessCheck<uint, IVpuPortBase>(port => port.AccessIndex);
            // Ports are grouped by AccessIndex, so two ports that share an index are both
            // reported, whatever their direction.
            duplicationChecker.AppendAll(this.VpuPorts);
            if (duplicationChecker.HasNonUniqueItems())
            {
                foreach (var nonUniquePort in duplicationChecker.NonUniqueItems)
                {
                    // Each port with a shared index gets its own message. The uint index converts
                    // to Int64 without loss, because the largest uint, 4294967295, fits.
                    OffSimMessageForwarder.Submit(new VpuPortAccessIndexNotUniqueMessage(this.Name, this.Id, nonUniquePort.Name, nonUniquePort.Id, Convert.ToInt64(nonUniquePort.AccessIndex)), OffSimMessageType.Warning);
                }

                // Duplicate access indices are reported as an error, while the per-port messages
                // are submitted as warnings.
                return ConstraintSeverity.Error;
            }

            return null;
        }

        /// <summary>
        /// Validates the VPU port connections of the VPU in the scope of the owner simulation system.
        /// </summary>
        /// <returns>
        ///   The violated <see cref="ConstraintSeverity" />.
        /// </returns>
        private ConstraintSeverity? ValidateVpuPortConnections()
        {
            // Only the first unconnected port found is reported; the method returns at once. A
            // single message is submitted even when several ports are unconnected, and input and
            // in/out ports are not looked at after an unconnected output port.
            foreach (var outputVpuPort in this.VpuPorts.Where(port => port.Direction == VpuPortDirection.Output))
            {
                var connections = this.Owner.VpuPortConnections;

                // All() on an empty connection list is true, so when the owner has no connections
                // at all, any output port counts as unconnected.
                if (connections.All(connection => connection.SourcePort != outputVpuPort))
                {
                    OffSimMessageForwarder.Submit(new VpuContainsUnconnectedVpuPortsMessage(this.Name, this.Id), OffSimMessageType.Warning);

                    // Download denied must be done when an error is emitted.
                    // However, at the minute, download denial should cause
                    // actually only a "Not Ready" state.
                    return ConstraintSeverity.Warning;
                }
            }

            foreach (var inputVpuPort in this.VpuPorts.Where(port => port.Direction == VpuPortDirection.Input))
            {
                var connections = this.Owner.VpuPortConnections;

                // An input port counts as connected only if it appears among the destination ports
                // of at least one connection.
                if (connections.All(connection => !connection.DestinationPorts.Contains(inputVpuPort)))
                {
                    OffSimMessageForwarder.Submit(new VpuContainsUnconnectedVpuPortsMessage(this.Name, this.Id), OffSimMessageType.Warning);

                    // Download denied must be done when an error is emitted.
                    // However, at the minute, download denial should cause
                    // actually only a "Not Ready" state.
                    return ConstraintSeverity.Warning;
                }
            }

            foreach (var port in this.VpuPorts.Where(port => port.Direction == VpuPortDirection.InputOutput))
            {
                var connections = this.Owner.VpuPortConnections;
                // An in/out port counts as connected if it is the source or one of the
                // destinations of any connection.
                if (connections.All(connection => (connection.SourcePort != port) && !connection.DestinationPorts.Contains(port)))
                {
                    OffSimMessageForwarder.Submit(new VpuContainsUnconnectedVpuPortsMessage(this.Name, this.Id), OffSimMessageType.Warning);

                    // Download denied must be done when an error is emitted.
                    // However, at the minute, download denial should cause
                    // actually only a "Not Ready" state.
                    return ConstraintSeverity.Warning;
                }
            }

            return null;
        }

        /// <summary>
        /// Validates the download denial setting <see cref="VpuSimulationDenialReason"/>.
        /// </summary>
        /// <param name="phase">The validation phase.</param>
        /// <returns>
        ///   The violated <see cref="ConstraintSeverity" />.
        /// </returns>
        private ConstraintSeverity? ValidateDenial(ValidationPhase phase)
        {
            // Without a non-blank denial reason this check passes in every phase.
            if (!string.IsNullOrWhiteSpace(this.VpuSimulationDenialReason))
            {
                switch (phase)
                {
                    // The phase is matched as an exact flag combination, not by testing single
                    // bits. With a denial reason, Create, Create|Download and Create|CoSim give a
                    // warning, Download alone gives an error, and any other combination, such as
                    // CoSim or Download|CoSim, reports nothing.
                    case ValidationPhase.Create:
                    case ValidationPhase.Create | ValidationPhase.Download:
                    case ValidationPhase.Create | ValidationPhase.CoSim:
                        OffSimMessageForwarder.Submit(new VpuDownloadDeniedWarningMessage(this.Name, this.Id, this.VpuSimulationDenialReason), OffSimMessageType.Warning);
                        return ConstraintSeverity.Warning;
                    case ValidationPhase.Download:
                        OffSimMessageForwarder.Submit(new VpuDownloadDeniedErrorMessage(this.Name, this.Id, this.VpuSimulationDenialReason), OffSimMessageType.Warning);
                        return ConstraintSeverity.Error;
                    default:
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Notifies the dirty flag.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the
        /// event data.</param>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A VPU without an owner drops the notification. Otherwise it is forwarded unchanged
            // with the original sender, so the owner sees which object changed.
            if (this.Owner != null)
            {
                this.Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
            }
        }
    }
}
