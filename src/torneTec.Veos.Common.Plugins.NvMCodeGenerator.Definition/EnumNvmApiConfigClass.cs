/*
 * Enumerates three NvM API configuration classes; the type's Description calls them a preprocessor
 * switch enabling related API calls.
 */
using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    [Description("Preprocessor switch to enable some API calls which are related to NVM API configuration classes.")]
    public enum EnumNvmApiConfigClass
    {
        NVM_API_CONFIG_CLASS_1,

        NVM_API_CONFIG_CLASS_2,

        NVM_API_CONFIG_CLASS_3
    }
}
