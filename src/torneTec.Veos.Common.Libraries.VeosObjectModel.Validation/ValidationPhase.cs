using System;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Validation
{
    /// <summary>
    /// The phase a validation runs in. A constraint of a phase is checked when the validation runs in exactly that
    /// phase (phases are combined with |), or when either is <see cref="Always"/>.
    /// </summary>
    [Flags]
    public enum ValidationPhase
    {
        /// <summary>Every phase.</summary>
        Always = 0,

        /// <summary>Creating a simulation system or VPU.</summary>
        Create = 1 << 0,

        /// <summary>Co-simulation.</summary>
        CoSim = 1 << 1,

        /// <summary>Downloading to the simulator.</summary>
        Download = 1 << 2,

        /// <summary>Preparing.</summary>
        Preparation = 1 << 3,

        /// <summary>Materializing.</summary>
        Materialization = 1 << 4,

        /// <summary>Compiling.</summary>
        Compilation = 1 << 5,

        /// <summary>Initializing.</summary>
        Init = 1 << 6,

        /// <summary>Checking the preconditions of a download.</summary>
        DownloadPreConditionCheck = 1 << 7,

        /// <summary>After deserializing.</summary>
        AfterDeserialization = 1 << 8,

        /// <summary>Connecting.</summary>
        Connect = 1 << 9,

        /// <summary>Before serializing.</summary>
        BeforeSerialization = 1 << 10,

        /// <summary>Executing online.</summary>
        OnlineExecution = 1 << 11,

        /// <summary>Checking the VPU port connections.</summary>
        VpuPortConnectionCheck = 1 << 12,

        /// <summary>Checking the model on request.</summary>
        ExplicitModelChecking = 1 << 13,

        /// <summary>Loading a model.</summary>
        ModelLoading = 1 << 14,

        /// <summary>Outside the simulator.</summary>
        Outside = 1 << 15,

        /// <summary>Applying a configuration database.</summary>
        ConfigurationDBApplication = 1 << 16,

        /// <summary>Loading a configuration.</summary>
        LoadingConfiguration = 1 << 17,

        /// <summary>All phases together.</summary>
        AllPhases = (1 << 18) - 1,
    }
}
