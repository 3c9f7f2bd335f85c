/*
 * Routes four build dependencies through private static fields: the TSM configuration reader, the
 * Windows SDK registry search, build-process creation and symbol-table parsing. Each member uses
 * its field when it is non-null and falls back to the production implementation otherwise. Every
 * member locks the same syncroot, so calls from different threads run one at a time, including the
 * delegate call itself.
 */
using System;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Components.BuildManager;
using torneTec.Veos.Common.Components.BuildManager.Internal.MakeProcess;
using torneTec.Veos.Common.Components.BuildManager.Internal;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// This class makes complex dependencies testable.
    /// </summary>
    internal static class Parameters
    {
        private static object syncroot = new object();
        private static ITsmConfigurationReader tsmConfigurationReader = 
            TargetSimulationConfigurations.Default;
        private static Func<string> registrySearcher = RegistryHelper.SearchRegistryForWindowsSdk;
        /// <summary>
        /// Null means CreateBuildProcess builds a MakeProcess for the owner; the symbol-table
        /// parser field below follows the same fallback pattern.
        /// </summary>
        private static Func<ITargetBuilder, IBuildProcess> buildProcessFactory = null;
        private static Action<ITargetBuilder, string> symbolTableParserMethod = null;

        internal static ITsmConfigurationReader TsmConfigurationReader
        {
            get 
            { 
                lock (syncroot)
                {
                    // A null reader is replaced with the default and kept, so later reads skip
                    // this branch.
                    if (tsmConfigurationReader == null)
                        tsmConfigurationReader = TargetSimulationConfigurations.Default;
                    return tsmConfigurationReader;
                }   
            }
        }

        internal static string SearchRegistry()
        {
            lock (syncroot)
            {
                if (registrySearcher != null)
                    return registrySearcher();
                else
                    return RegistryHelper.SearchRegistryForWindowsSdk(); 
            }
        }

        internal static IBuildProcess CreateBuildProcess(ITargetBuilder owner)
        {
            lock (syncroot)
            {
                if (buildProcessFactory != null)
                    return buildProcessFactory(owner);
                else
                    return new MakeProcess(owner);
            }
        }

        internal static void CallSymbolTableParser(ITargetBuilder targetBuilder, 
            string workingDirectory)
        {
            // The lock is held for the whole parse, so a slow parser blocks the other members on
            // other threads until it returns.
            lock (syncroot)
            {
                if (symbolTableParserMethod != null)
                    symbolTableParserMethod(targetBuilder, workingDirectory);
                else
                    PostBuildHandler.CallSymbolTableParser(targetBuilder, workingDirectory);
            }
        }
    }
}
