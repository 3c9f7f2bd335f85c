using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The target simulation module (board and compiler) a VPU is built for.
    /// </summary>
    public interface ITargetSimulationModule : ISimulationObject, IValidatableObject
    {
        /// <summary>Gets or sets the mode of the VPU.</summary>
        VpuMode VpuMode { get; set; }

        /// <summary>Gets or sets the identifier of the TSM configuration ("Board_Compiler").</summary>
        string TsmIdentifier { get; set; }

        /// <summary>
        /// Gets the TSM configuration of the identifier.
        /// </summary>
        /// <returns>The configuration, or null if there is none of the identifier.</returns>
        ITsmConfiguration GetTsmConfiguration();

        /// <summary>
        /// Sets the identifier to the one of a TSM configuration.
        /// </summary>
        /// <param name="tsmConfiguration">The configuration.</param>
        void SetTsmConfiguration(ITsmConfiguration tsmConfiguration);
    }
}
