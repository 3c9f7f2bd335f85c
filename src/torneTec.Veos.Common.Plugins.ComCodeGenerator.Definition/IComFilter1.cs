using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The filter of a group signal; the WrapperGenerator names the second container called ComFilter (the one of
    /// ComGroupSignal, after the one of ComSignal) ComFilter1.
    /// </summary>
    public interface IComFilter1 : IModuleContainer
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
