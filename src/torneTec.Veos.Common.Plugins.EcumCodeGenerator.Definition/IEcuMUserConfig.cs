/*
 * Holds one requestor entry from the configuration's EcuMUserConfig list, stored as a single
 * settable long value named EcuMUser.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMUserConfig: IModuleContainer
    {
        #region Properties

        [Description("")]
        long EcuMUser
        {
            get;
            set;
        }

        #endregion
    }
}
