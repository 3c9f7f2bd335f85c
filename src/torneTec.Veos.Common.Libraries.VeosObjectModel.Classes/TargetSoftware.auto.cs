using System;
using System.ComponentModel;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Enums;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Exceptions;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes {
    /// <summary>
    /// Provides all configurable elements of the vCOM VPU COnfiguration editor' target software editor.
    /// </summary>
    internal class TargetSoftware : SimulationObject, ITargetSoftware {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.TargetSoftware"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="owner"/> is null.</exception>
        public TargetSoftware(IVpu owner) {
            // The constructor is the only place Owner is set, since its setter is private.
            // Rejecting null here means Owner stays non-null for objects built this way.
            if (owner == null) {
                throw new ArgumentNullException("owner");
            }

            Owner = owner;
            // Every member carrying ListMustBeInitialized is created here, so a new instance
            // passes those constraints. The two XCP services are separate instances with this
            // object as their owner.
            Configuration = new TargetSoftwareConfiguration();
            OperatingSystemDaqRasters = new ReadOnlyElementCollection<IOperatingSystemDaqRaster>();
            InternalXcpService = new XcpServiceInstance(this);
            ExternalXcpService = new XcpServiceInstance(this);
            NvRamDataBlocks = new ReadOnlyElementCollection<INvRamDataBlock>();
        }

        /// <summary>
        /// Gets the configuration of this VPUs target software.
        /// </summary>
        /// <value>
        /// The target software's configuration.
        /// </value>
        [ValidationAttribute(Constraints.ListMustBeInitialized, OverriddenSeverity = ConstraintSeverity.Error)]
        public ITargetSoftwareConfiguration Configuration {
            get; private set;
        }

        /// <summary>
        /// Gets or sets the target software's operating system cycle time.
        /// </summary>
        /// <value>
        /// The operating system cycle time in milliseconds.
        /// </value>
        [ValidationAttribute(Constraints.ValueMustBeInRange, OverriddenSeverity = ConstraintSeverity.Invalid)]
        [ValidationAttribute(Constraints.FormerSmallerMatrixFileValueMustBeConsiderered, OverriddenSeverity = ConstraintSeverity.Invalid)]
        public double OperatingSystemCycleTime {
            get; set;
        }

        /// <summary>
        /// Gets the virtual rate groups processed by the vehicle task that represents the target OS.
        /// Rate groups with zero interval and no trigger correspond to the "vehicle base rate",
        /// the one being zero means "as fast as possible".
        /// </summary>
        [ValidationAttribute(Constraints.ListMustBeInitialized, OverriddenSeverity = ConstraintSeverity.Error)]
        public IReadOnlyElementCollection<IOperatingSystemDaqRaster> OperatingSystemDaqRasters {
            get; private set;
        }

        /// <summary>
        /// Gets the XCP service configured to be started alongside the BSW.
        /// This service will accept internal connections, only.
        /// </summary>
        [ValidationAttribute(Constraints.ListMustBeInitialized, OverriddenSeverity = ConstraintSeverity.Error)]
        public IXcpServiceInstance InternalXcpService {
            get; set;
        }

        /// <summary>
        /// Gets the XCP service configured to be started alongside the target system.
        /// This service will accept connections from outside the target system, only.
        /// </summary>
        [ValidationAttribute(Constraints.ListMustBeInitialized, OverriddenSeverity = ConstraintSeverity.Error)]
        public IXcpServiceInstance ExternalXcpService {
            get; set;
        }

        /// <summary>
        /// Gets the non-volatile RAM data block list.
        /// </summary>
        [ValidationAttribute(Constraints.ListMustBeInitialized, OverriddenSeverity = ConstraintSeverity.Error)]
        public IReadOnlyElementCollection<INvRamDataBlock> NvRamDataBlocks {
            get; private set;
        }

        #region IOwnedSimulationObject implementation

        /// <summary>
        /// Gets the VPU that hosts (and is owner of) this target software.
        /// </summary>
        [ValidationAttribute(Constraints.ValueMustNotBeNull)]
        public IVpu Owner {
            get; private set;
        }

        #endregion

        /// <summary>
        /// Adds a new instance of the IOperatingSystemDaqRaster interface.
        /// </summary>
        /// <returns>The newly added instance.</returns>
        public IOperatingSystemDaqRaster AddNewOperatingSystemDaqRaster() {
            // The add and remove methods cast the exposed read-only collection back to
            // ReadOnlyElementCollection. This works only because the constructor assigns that
            // concrete type and the setters are private; assigning another implementation would
            // make the casts throw.
            IOperatingSystemDaqRaster operatingSystemDaqRaster = new OperatingSystemDaqRaster();
            ((ReadOnlyElementCollection<IOperatingSystemDaqRaster>)OperatingSystemDaqRasters).Add(operatingSystemDaqRaster);
            return operatingSystemDaqRaster;
        }

        /// <summary>
        /// Adds the given instance of the IOperatingSystemDaqRaster interface.
        /// </summary>
        /// <param name="operatingSystemDaqRaster">The operatingSystemDaqRaster.</param>
        public void AddOperatingSystemDaqRaster(IOperatingSystemDaqRaster operatingSystemDaqRaster) {
            ((ReadOnlyElementCollection<IOperatingSystemDaqRaster>)OperatingSystemDaqRasters).Add(operatingSystemDaqRaster);
        }

        /// <summary>
        /// Removes the given instance of the IOperatingSystemDaqRaster interface.
        /// </summary>
        /// <param name="operatingSystemDaqRaster">The operatingSystemDaqRaster.</param>
        public void RemoveOperatingSystemDaqRaster(IOperatingSystemDaqRaster operatingSystemDaqRaster) {
            ((ReadOnlyElementCollection<IOperatingSystemDaqRaster>)OperatingSystemDaqRasters).Remove(operatingSystemDaqRaster);
        }

        /// <summary>
        /// Adds a new instance of the INvRamDataBlock interface.
        /// </summary>
        /// <returns>The newly added instance.</returns>
        public INvRamDataBlock AddNewNvRamDataBlock() {
            INvRamDataBlock nvRamDataBlock = new NvRamDataBlock();
            ((ReadOnlyElementCollection<INvRamDataBlock>)NvRamDataBlocks).Add(nvRamDataBlock);
            return nvRamDataBlock;
        }

        /// <summary>
        /// Adds the given instance of the INvRamDataBlock interface.
        /// </summary>
        /// <param name="nvRamDataBlock">The nvRamDataBlock.</param>
        public void AddNewNvRamDataBlock(INvRamDataBlock nvRamDataBlock) {
            ((ReadOnlyElementCollection<INvRamDataBlock>)NvRamDataBlocks).Add(nvRamDataBlock);
        }

        /// <summary>
        /// Removes the given instance of the INvRamDataBlock interface.
        /// </summary>
        /// <param name="nvRamDataBlock">The nvRamDataBlock.</param>
        public void RemoveNewNvRamDataBlock(INvRamDataBlock nvRamDataBlock) {
            ((ReadOnlyElementCollection<INvRamDataBlock>)NvRamDataBlocks).Remove(nvRamDataBlock);
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="currentPhase">The current phase.</param>
        /// <returns></returns>
        public ConstraintSeverity? Validate(ValidationPhase currentPhase) {
            // If Owner is null, messages carry an empty name and Guid.Empty instead of failing.
            var guid = Guid.Empty;
            var name = string.Empty;
            if (Owner != null) {
                guid = Owner.Id;
                name = Owner.Name;
            }

            // Validate properties, this might send messages
            ConstraintSeverity? result = null;

            // All three checks always run, even after one has failed, so every violation message
            // is submitted. Each outcome is merged into result through EvaluateResult.
            ValidationController.EvaluateResult(ValidateXcpServiceConfiguration(name, guid), ref result);
            ValidationController.EvaluateResult(ValidateNvMConfiguration(name, guid), ref result);
            ValidationController.EvaluateResult(ValidateOsDaqRasters(name, guid), ref result);

            // Null when none of the checks reported a violation.
            return result;
        }

        /// <summary>
        /// Validates the VPUs IOperatingSystemDaqRaster IDs.
        /// The operating system DAQ rasters must have unique IDs.
        /// </summary>
        /// <param name="name">The owners name.</param>
        /// <param name="guid">The owners guid.</param>
        /// <returns></returns>
        private ConstraintSeverity? ValidateOsDaqRasters(string name, Guid guid) {
            // A null or empty raster list skips the check, and the method returns null.
            if (OperatingSystemDaqRasters != null && OperatingSystemDaqRasters.Count > 0) {
                // Uniqueness is keyed on RasterIndex, not on Name. Two rasters with different
                // names but the same index still clash, and the message reports each raster by its
                // Name.
                var osDaqRasterIndexUniquenessChecker = new UniquenessCheck<uint, IOperatingSystemDaqRaster>((raster) => raster.RasterIndex);

                osDaqRasterIndexUniquenessChecker.AppendAll(OperatingSystemDaqRasters);

                // One message is submitted per item that NonUniqueItems yields.
                foreach (var item in osDaqRasterIndexUniquenessChecker.NonUniqueItems) {
                    OffSimMessageForwarder.Submit(new OperatingSystemDaqRasterMustHaveUniqueIdsMessage(item.Name, name, guid), OffSimMessageType.Offline);
                }

                if (osDaqRasterIndexUniquenessChecker.HasNonUniqueItems())
                    return ConstraintSeverity.Invalid;
            }

            return null;
        }

        /// <summary>
        /// Validates the VPUs in NV memory configured NV and ROM block IDs.
        /// The NV RAM data blocks as well as the ROM blocks must have unique IDs.
        /// </summary>
        /// <param name="name">The owners name.</param>
        /// <param name="guid">The owners guid.</param>
        /// <returns></returns>
        private ConstraintSeverity? ValidateNvMConfiguration(string name, Guid guid) {
            ConstraintSeverity? result = null;
            // NV RAM IDs and ROM IDs are checked separately, each only within its own space.
            // Example: a block with NvRamBlockId 7 and another with RomBlockId 7 do not clash. Two
            // blocks that both have NvRamBlockId 7 do.
            if (NvRamDataBlocks != null && NvRamDataBlocks.Count > 0) {
                var nvUniquenessChecker = new UniquenessCheck<ulong, INvRamDataBlock>((block) => block.NvRamBlockId);

                nvUniquenessChecker.AppendAll(NvRamDataBlocks);

                foreach (var item in nvUniquenessChecker.NonUniqueItems) {
                    OffSimMessageForwarder.Submit(new NvMBlockDataIdMustBeUniqueMessage(ObjectModelResources.NvRamBlockName, item.Name, name, guid), OffSimMessageType.Offline);
                }

                // This runs even when the NV check already found duplicates, so both kinds of
                // duplicate are reported in one pass.
                var romUniquenessChecker = new UniquenessCheck<ulong, INvRamDataBlock>((block) => block.RomBlockId);

                romUniquenessChecker.AppendAll(NvRamDataBlocks);

                foreach (var item in romUniquenessChecker.NonUniqueItems) {
                    OffSimMessageForwarder.Submit(new NvMBlockDataIdMustBeUniqueMessage(ObjectModelResources.RomBlockName, item.Name, name, guid), OffSimMessageType.Offline);
                }
                
                // Either kind of duplicate makes the configuration Invalid. Both messages are
                // already sent at this point, so the severity is set last.
                if (nvUniquenessChecker.HasNonUniqueItems() || romUniquenessChecker.HasNonUniqueItems()) {
                    result = ConstraintSeverity.Invalid;
                }
            }

            return result;
        }

        /// <summary>
        /// Validates that the external and internal XCP TCP ports are not equal.
        /// </summary>
        /// <param name="name">The owners name.</param>
        /// <param name="guid">The owners guid.</param>
        /// <returns></returns>
        private ConstraintSeverity? ValidateXcpServiceConfiguration(string name, Guid guid) {
            ConstraintSeverity? result = null;

            // The port clash matters only when XCP is enabled. With HasXcp false, equal internal
            // and external ports are accepted.
            if (Configuration != null && Configuration.HasXcp)
            {
                if (ExternalXcpService != null && InternalXcpService != null && ExternalXcpService.TcpPort == InternalXcpService.TcpPort)
                {
                    OffSimMessageForwarder.Submit(new ExternalAndInternalVpuPortsMustDifferMessage(name, guid), OffSimMessageType.Offline);

                    result = ConstraintSeverity.Invalid;
                }
            }

            return result;
        }

        /// <summary>
        /// Notifies the dirty flag of the parent VPU.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="propertyChangedEventArgs"></param>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
            // Changes are reported to the owning VPU instead of setting this object's own IsDirty.
            // The null check covers an Owner the constructor would not have allowed.
            if (Owner != null) {
                Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
            }
        }
    }
}
