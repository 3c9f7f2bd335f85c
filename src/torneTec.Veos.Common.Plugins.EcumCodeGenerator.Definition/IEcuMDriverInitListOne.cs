using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    /// <summary>
    /// Init Block I: list order is call order, and its items are IEcuMDriverInitItem.
    /// </summary>
    public interface IEcuMDriverInitListOne: IModuleContainer
    {
        #region Properties

        [Description("This container describes one entry in a driver init list.")]
        IContainers<IEcuMDriverInitItem> EcuMDriverInitItem
        {
            get;
        }

        #endregion
    }
}
