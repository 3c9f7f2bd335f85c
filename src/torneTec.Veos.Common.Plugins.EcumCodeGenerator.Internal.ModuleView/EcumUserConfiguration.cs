/*
 * Captures one EcuM user's container name and numeric index for code generation.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.ModuleView
{
    public class EcumUserConfiguration : IEcumUserConfiguration
    {
        public EcumUserConfiguration(IEcuMUserConfig configuration)
        {
            Name = configuration.GetName();
            // The index is the EcuMUser value cast to int, so it comes from the configuration, not
            // from list position.
            Index = (int)configuration.EcuMUser;
        }

        public string Name
        { get; private set; }

        public int Index
        { get; private set; }
    }
}
