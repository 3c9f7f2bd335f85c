using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The AUTOSAR communication (Com) module of the simulated ECU: its general settings and its I-PDUs, signals and
    /// signal groups.
    /// </summary>
    [DefinitionRef("/torneTec_Sim/Com")]
    public interface ICom : IModule
    {
        /// <summary>
        /// Gets the I-PDUs, signals and signal groups of the Com module.
        /// </summary>
        [Description("Contains the I-PDUs, signals and signal groups of the Com module.")]
        IComConfig ComConfig
        {
            get;
        }

        /// <summary>
        /// Gets the general settings of the Com module.
        /// </summary>
        [Description("Contains the general settings of the Com module.")]
        IComGeneral ComGeneral
        {
            get;
        }
    }
}
