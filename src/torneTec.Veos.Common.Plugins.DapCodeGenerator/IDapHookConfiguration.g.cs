using torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator
{
    public interface IDapHookConfiguration
    {
        /// <summary>
        /// Gets the name of the hook function which has been configured
        /// </summary>
        string Name { get; }
    }
}
