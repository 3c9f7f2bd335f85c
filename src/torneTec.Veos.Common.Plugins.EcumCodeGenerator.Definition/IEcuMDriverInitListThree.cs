/*
 * Wraps Init Block III as a container with one get-only property holding its IEcuMDriverInitItem1
 * entries, which are initialised in list order.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMDriverInitListThree: IModuleContainer
    {
        #region Properties

        [Description("This container describes one entry in a driver init list.")]
        IContainers<IEcuMDriverInitItem1> EcuMDriverInitItem
        {
            get;
        }

        #endregion
    }
}
