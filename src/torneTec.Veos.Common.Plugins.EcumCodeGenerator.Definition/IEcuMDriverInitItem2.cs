/*
 * Declares the same two string properties as IEcuMDriverInitItem, the module short name and the
 * init service name, as a separate interface. IEcuMDriverInitListTwo holds its entries as this
 * type, so code reading Init Block II must use IEcuMDriverInitItem2 rather than the unnumbered
 * item type.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMDriverInitItem2: IModuleContainer
    {
        #region Properties

        [Description("Short name of the module to be initialized, e.g. Mcu, Gpt etc.")]
        string EcuMModuleID
        {
            get;
            set;
        }

        [Description(@"The service to be called to initialize that module, e.g. Init, PreInit, Start etc.

                                                If the service is Init and the parameter EcuMModuleConfigurationRef has been set for that module, the corresponding pointer to the init structure (<Module>_ConfigType) shall be passed as an argument.")]
        string EcuMModuleService
        {
            get;
            set;
        }

        #endregion
    }
}
