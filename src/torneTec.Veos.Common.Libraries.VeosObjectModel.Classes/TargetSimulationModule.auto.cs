using System;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Exceptions;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes {
    /// <summary>
    /// Provides methods and properties to represent a simulation module.
    /// </summary>
    internal class TargetSimulationModule : SimulationObject, ITargetSimulationModule {
        /// <summary>
        /// Gets or sets the VPU mode.
        /// </summary>
        /// <value>
        /// The VPU mode.
        /// </value>
        public VpuMode VpuMode {
            get; set;
        }

        /// <summary>
        /// Gets or sets the TSM configuration identifier.
        /// </summary>
        [ValidationAttribute(Constraints.StringMustNotBeNullOrEmpty, ExecutionPhase = ValidationPhase.Outside, OverriddenSeverity = ConstraintSeverity.Error)]
        public String TsmIdentifier {
            get; set;
        }

        /// <summary>
        /// Gets the TSM configuration.
        /// </summary>
        /// <returns>
        /// The configuration.
        /// </returns>
        public ITsmConfiguration GetTsmConfiguration() {
            // The configuration is looked up by name on every call rather than cached. A null or
            // unknown TsmIdentifier shows up here, and Validate treats a null result as an unknown
            // module.
            return Parameters.TsmConfigurationReader.GetConfiguration(TsmIdentifier, false);
        }

        /// <summary>
        /// Sets the TSM configuration.
        /// </summary>
        /// <param name="tsmConfiguration">The TSM configuration.</param>
        /// <exception cref="ArgumentNullException">tsmConfiguration</exception>
        public void SetTsmConfiguration(ITsmConfiguration tsmConfiguration) {
            if (tsmConfiguration == null) {
                throw new ArgumentNullException(nameof(tsmConfiguration));
            }

            // Only the name is stored, so later reads depend on the reader still knowing a
            // configuration under that name.
            TsmIdentifier = tsmConfiguration.Name;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="currentPhase">The current phase.</param>
        /// <returns>
        /// The most severe constraint. Null, if no constraint is violated.
        /// </returns>
        public ConstraintSeverity? Validate(ValidationPhase currentPhase) {
            var configuration = GetTsmConfiguration();
            // A resolvable configuration ends validation with no message and no violation.
            if (configuration != null) return null;

            // The same unknown-module message is sent in every phase, but its severity depends on
            // the phase. During ConfigurationDBApplication it is sent as an Error and returns
            // Fatal. During LoadingConfiguration it is sent as a Warning and returns Invalid. In
            // any other phase it is sent as Information and returns Error. A message is submitted
            // on every call.
            var message = new UnknownTargetSimulationModuleMessage(this.TsmIdentifier);
            if (currentPhase == ValidationPhase.ConfigurationDBApplication) {
                message.Severity = Severity.Error;
                OffSimMessageForwarder.Submit(message, OffSimMessageType.Offline);

                return ConstraintSeverity.Fatal;
            }

            if (ValidationPhase.LoadingConfiguration == currentPhase) {
                message.Severity = Severity.Warning;
                OffSimMessageForwarder.Submit(message, OffSimMessageType.Offline);

                return ConstraintSeverity.Invalid;
            }

            message.Severity = Severity.Information;
            OffSimMessageForwarder.Submit(message, OffSimMessageType.Offline);

            return ConstraintSeverity.Error;
        }

        /// <summary>
        /// Notifies the dirty flag.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="propertyChangedEventArgs"></param>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
        }
    }
}
