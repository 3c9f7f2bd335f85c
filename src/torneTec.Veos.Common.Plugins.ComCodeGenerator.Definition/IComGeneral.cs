using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The general settings of the Com module.
    /// </summary>
    public interface IComGeneral : IModuleContainer
    {
        /// <summary>
        /// Gets or sets whether the Com module reports development errors to the development error tracer (Det).
        /// </summary>
        [Description("If true, the Com module reports development errors to the development error tracer (Det).")]
        bool? ComConfigurationUseDet
        {
            get;
            set;
        }
    }
}
