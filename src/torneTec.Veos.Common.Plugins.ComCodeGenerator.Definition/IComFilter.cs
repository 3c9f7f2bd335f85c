using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The filter of a signal.
    /// </summary>
    public interface IComFilter : IModuleContainer
    {
        /// <summary>
        /// Gets or sets the filter algorithm.
        /// </summary>
        [Description("The filter algorithm: ALWAYS lets every value pass, NEVER none.")]
        EnumComFilterAlgorithm ComFilterAlgorithm
        {
            get;
            set;
        }
    }
}
