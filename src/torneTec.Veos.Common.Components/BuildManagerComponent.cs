/*
 * Hosts the build manager. CreateParts creates the BuildManagerPart, whose constructor registers
 * it with the static build core; the component then prepares the process environment on start and
 * unloads the symbol table parser on shutdown. It also provides the ExecuteSynchronized helpers
 * that the build manager classes use to run a delegate under a given lock.
 */
using System;
using VeosCore = global::torneTec.Veos.Common.Libraries.VeosCore;
using System.Collections;
using System.IO;
using torneTec.Veos.Common.Components.BuildManager.Messages;
using torneTec.Veos.Common.Libraries.TargetLinkSymbolTableParser;
using torneTec.Veos.Common.Components.BuildManager.Internal.MakeFiles;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Components.BuildManager.Internal;

namespace torneTec.Veos.Common.Components
{
    [VeosCore.ComponentFoundation.MultiPortProviderAttribute(typeof(IBuildManager))]
    public class BuildManagerComponent : VeosCore.ComponentFoundation.ComponentBase
    {
        internal const string ModuleName = "BuildManager";
        internal const int MainModuleNumber = 99;
        internal const int SubModuleNumber = 1100;
        internal const string BinarySubDirectoryName = "Bin";

        private BuildManagerPart buildManagerPart;

        #region Static Methods

        /// <summary>
        /// Does nothing when either the lock object or the delegate is null, so the delegate is
        /// then not run at all.
        /// </summary>
        internal static void ExecuteSynchronized(object root, Action methodToExecute)
        {
            if ((null != methodToExecute) && (null != root))
            {
                lock (root)
                {
                    methodToExecute();
                }
            }
        }

        internal static ResultType ExecuteSynchronized<ResultType>(object root, Func<ResultType> methodToExecute)
        {
            if ((null != methodToExecute) && (null != root))
            {
                lock (root)
                {
                    return methodToExecute();
                }
            }

            // Reached only when the lock object or delegate is null; callers then get
            // default(ResultType), such as null for arrays and references, 0 for counts and false
            // for flags.
            return default(ResultType);
        }

        #endregion

        #region Methods

        protected override void ConnectRequiredInternal()
        {
        }

        protected override void CreateParts()
        {
            this.buildManagerPart = base.CreateIncludedComponentPart<BuildManagerPart>();
        }

        protected override void PrepareToStartImpl()
        {
            base.PrepareToStartImpl();

            try
            {
                string oldPathValue = string.Empty;
                string pathVarName = string.Empty;
                IDictionary environmentData = Environment.GetEnvironmentVariables();
                // Names are compared lower-cased, so the existing spelling of the path variable,
                // such as Path or PATH, is kept when it is rewritten.
                foreach (string item in environmentData.Keys)
                {
                    if (item.ToLower() == "path")
                    {
                        pathVarName = item;
                        break;
                    }
                }
                if (pathVarName != string.Empty)
                {
                    oldPathValue = Environment.GetEnvironmentVariable(pathVarName);
                    // Prepends the Bin folder below TsmRoot, so programs there are found before
                    // other PATH entries; without an existing variable, a new Path variable holds
                    // only that folder.
                    oldPathValue = Path.Combine(VeosCore.SimulatorCore.TsmRoot, BinarySubDirectoryName) + Path.PathSeparator + oldPathValue;
                }
                else
                {
                    oldPathValue = Path.Combine(VeosCore.SimulatorCore.TsmRoot, BinarySubDirectoryName);
                    pathVarName = "Path";
                }
                // This overload changes the current process environment, which child processes
                // started afterwards inherit.
                Environment.SetEnvironmentVariable(pathVarName, oldPathValue);

                bool comSpecFound = false;
                foreach (string item in environmentData.Keys)
                {
                    if (item.ToLower() == "comspec")
                    {
                        comSpecFound = true;
                        break;
                    }
                }

                if (false == comSpecFound)
                {
                    // Only added when no ComSpec variable exists in any casing.
                    Environment.SetEnvironmentVariable("ComSpec", @"%SystemRoot%\system32\cmd.exe");
                }
            }
            catch (Exception e)
            {
                // Start-up errors are only written to the detailed simulator output and do not
                // stop the component from starting.
                VeosCore.SimulatorOutput.WriteLine(ModuleName, "Exception occurred during start-up of the SystemBuilder.", VeosCore.OutputMode.Detailed);
                VeosCore.SimulatorOutput.WriteLine(ModuleName, e.Message, VeosCore.OutputMode.Detailed);
            }
        }

        protected override void StartShutDownImpl()
        {
            base.StartShutDownImpl();

            TlParserWrapper.FreeParserDll();
        }

        #endregion
    }
}
