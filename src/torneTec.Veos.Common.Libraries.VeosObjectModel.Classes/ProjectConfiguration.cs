/*
 * Holds the run settings of a simulation project, such as step and simulation times, real-time
 * factor, break time, and the logging and debugger switches, along with the collection of VPU
 * configurations. Every setter goes through SetPropertyValue. The object listens to its own
 * PropertyChanged so that changes reach NotifyDirtyFlag, which forwards them to the owning
 * simulation system or, when there is none, marks this object dirty.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    /// <summary>
    /// Represents a project configuration.
    /// </summary>
    public class ProjectConfiguration : SimulationObject, IProjectConfiguration
    {
        #region Fields

        /// <summary>
        /// Backing fields the constructor does not set start at their defaults: false for the
        /// switches, and 0 for StepTime and RealTimeFactor.
        /// </summary>
        private bool attachToDebugger;
        private bool enableBusSimulationLog;
        private bool enableSimulationLog;
        private double breakAtTime;
        private double realTimeFactor;
        private double simulationTime;
        private string projectName;
        private double stepTime;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="ProjectConfiguration"/>.
        /// </summary>
        public ProjectConfiguration()
        {
            VpuConfigurations = new ReadOnlyElementCollection<IVpuConfiguration>();
            // The subscription comes before the default assignments, so any change notification
            // those assignments raise already goes through NotifyDirtyFlag. With Owner still null,
            // such a notification would set IsDirty.
            this.PropertyChanged += NotifyDirtyFlag;
            this.ProjectName = ObjectModelResources.ProjectConfigurationObjectName;
            this.SimulationTime = double.PositiveInfinity;
            this.BreakAtTime = double.PositiveInfinity;
        }

        #endregion Constructors

        #region Properties

        /// <inheritdoc />
        [Validation(Constraints.InconsistentFactory, ExecutionPhase = ValidationPhase.Materialization, OverriddenSeverity = ConstraintSeverity.Warning)]
        public ISimulationSystem Owner { get; internal set; }

        /// <inheritdoc />
        public bool AttachToDebugger
        {
            get { return this.attachToDebugger; }
            set
            {
                // Each setter passes an empty callback, so no extra action runs beyond what
                // SetPropertyValue itself does.
                this.SetPropertyValue(ref attachToDebugger, value, () => {});
            }
        }

        /// <inheritdoc />
        public bool EnableBusSimulationLog
        {
            get { return this.enableBusSimulationLog; }
            set
            {
                this.SetPropertyValue(ref enableBusSimulationLog, value, () => {});
            }
        }

        /// <inheritdoc />
        public double StepTime
        {
            get { return this.stepTime; }
            set
            {
                this.SetPropertyValue(ref stepTime, value, () => {});
            }
        }

        /// <inheritdoc />
        public bool EnableSimulationLog
        {
            get { return this.enableSimulationLog; }
            set
            {
                this.SetPropertyValue(ref enableSimulationLog, value, () => {});
            }
        }

        /// <inheritdoc />
        public double BreakAtTime
        {
            get { return this.breakAtTime; }
            set
            {
                this.SetPropertyValue(ref breakAtTime, value, () => {});
            }
        }

        /// <inheritdoc />
        public double RealTimeFactor
        {
            get { return this.realTimeFactor; }
            set
            {
                this.SetPropertyValue(ref realTimeFactor, value, () => {});
            }
        }

        /// <inheritdoc />
        public double SimulationTime
        {
            get { return this.simulationTime; }
            set
            {
                this.SetPropertyValue(ref simulationTime, value, () => {});
            }
        }

        /// <inheritdoc />
        public IReadOnlyElementCollection<IVpuConfiguration> VpuConfigurations { get; private set; }

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public string ProjectName
        {
            get { return this.projectName; }
            set
            {
                // A null value is ignored and the previous name is kept. SetPropertyValue is never
                // reached, so no change notification follows.
                if (value == null)
                {
                    return;
                }
                    this.SetPropertyValue(ref projectName, value, () => { });
            }
        }

        #endregion Properties

        #region Methods

        /// <inheridoc />
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods.", MessageId = "0")]
        public override void NotifyDirtyFlag(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An attached configuration leaves dirty tracking to its simulation system, and only a
            // standalone one records IsDirty on itself. Checks of the flag on an attached instance
            // must therefore look at the owner.
            if (Owner != null)
            {
                Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
            }
            else
            {
                IsDirty = true;
            }
        }

        #endregion Methods
    }
}
