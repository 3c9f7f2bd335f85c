using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The I-PDUs, signals and signal groups of the Com module.
    /// </summary>
    public interface IComConfig : IModuleContainer
    {
        /// <summary>
        /// Gets the I-PDUs.
        /// </summary>
        [Description("Contains the configuration parameters of the I-PDUs.")]
        IContainers<IComIPdu> ComIPdu
        {
            get;
        }

        /// <summary>
        /// Gets the signals.
        /// </summary>
        [Description("Contains the configuration parameters of the signals.")]
        IContainers<IComSignal> ComSignal
        {
            get;
        }

        /// <summary>
        /// Gets the signal groups.
        /// </summary>
        [Description("Contains the configuration parameters of the signal groups.")]
        IContainers<IComSignalGroup> ComSignalGroup
        {
            get;
        }
    }
}
