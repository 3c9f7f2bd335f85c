using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Enums;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Provides all configurable elements of the vCOM VPU COnfiguration editor' target software editor.
    /// </summary>
    internal class TargetSoftwareConfiguration : SimulationObject, ITargetSoftwareConfiguration {
        public TargetSoftwareConfiguration() {
            // Created here so ListMustBeInitialized on SmartFeatureManagerConfiguration holds from
            // construction. The private setter keeps this instance from being replaced.
            SmartFeatureManagerConfiguration = new SmartFeatureManagerConfiguration();
        }

        /// <summary>
        /// Indicates whether the target software instance will have (and is configured to use) an operating system at all.
        /// </summary>
        public Boolean HasOperatingSystem {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the target software is configured to feature the VProc(Xcp) service.
        /// </summary>
        public Boolean HasXcp {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the target software is configured to feature an antity data point table.
        /// </summary>
        public bool HasDataAccessPoints {
            get;
            set;
        }

        /// <summary>
        /// Holds information if the smart features service should be started.
        /// </summary>
        public bool HasSmartFeatureManagers {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the target software is configured to feature the vCANoRT.
        /// </summary>
        public bool HasSimulatorAbstraction { get; set; }

        /// <summary>
        /// Indicates whether the target software is configured to feature the MessageService.
        /// </summary>
        public bool HasMessageService { get; set; }

        /// <summary>
        /// Indicates whether the target software is configured to feature the debug service.
        /// </summary>
        public bool HasDebugService { get; set; }

        /// <summary>
        /// Indicates whether the target software is configured to feature the runtime environment.
        /// </summary>
        public bool HasRuntimeEnvironment { get; set; }

        /// <summary>
        /// Specifies the serial port's baud rate for serial commands of the vRTE Command Interpreter.
        /// </summary>
        public SerialBaudRate CommandInterpreterSerialBaudRate { get; set; }

        /// <summary>
        /// Gets the smart feature manager configuration.
        /// </summary>
        [ValidationAttribute(Constraints.ListMustBeInitialized, ExecutionPhase = ValidationPhase.Outside, OverriddenSeverity = ConstraintSeverity.Error)]
        public ISmartFeatureManagerConfiguration SmartFeatureManagerConfiguration {
            get; private set;
        }

        /// <summary>
        /// Sets only this object's flag; there is no owner to forward to. Changes inside
        /// SmartFeatureManagerConfiguration mark that object dirty, not this one.
        /// </summary>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
            IsDirty = true;
        }
    }
}
