/*
 * Sorts the configured custom functions into five name lists by lifecycle phase, for the generated
 * target startup and shutdown code. The constructor does all the work: it walks every
 * custom-function group under the general settings and turns each list into an array at the end.
 * Names keep their configured order within each phase, and duplicates are kept.
 */
using System;
using System.Collections.Generic;

using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.ModuleView
{
    internal class TargetBaseStartupBehavior : ITargetBaseStartupBehavior
    {
        #region ITargetBaseStartupBehavior Members

        public string[] InitializationFunctions { get; private set; }

        public string[] StartupFunctions { get; private set; }

        public string[] TerminationFunctions { get; private set; }

        public string[] ShutdownFunctions { get; private set; }

        public string[] RunFunctions { get; private set; }

        #endregion

        public TargetBaseStartupBehavior(IDsSimFrame configuration)
        {
            InitFromConfiguration(configuration);
        }

        private void InitFromConfiguration(IDsSimFrame configuration)
        {
            // Throws ArgumentNullException for a null configuration before any list is built;
            // nested members such as the general settings are not checked.
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }

            List<string> initializationFunctions = new List<string>();
            List<string> startupFunctions = new List<string>();
            List<string> terminationFunctions = new List<string>();
            List<string> runFunctions = new List<string>();
            List<string> shutdownFunctions = new List<string>();

            //  general functions
            foreach (IDsSimFrameCustomFunctions customFunctions in configuration.DsSimFrameGeneral.DsSimFrameCustomFunctions)
            {
                foreach (IDsSimFrameCustomFunction function in customFunctions.DsSimFrameCustomFunction)
                {
                    // PreInitialize goes to initialization, Initialize to startup, AfterStartup to
                    // run, BeforeShutdown to shutdown and AfterShutdown to termination; any other
                    // phase value is dropped.
                    switch (function.DsSimFrameLifecyclephase)
                    {
                        case EnumDsSimFrameLifecyclephase.AfterStartup:                            
                            runFunctions.Add(function.DsSimFrameFunctionName);
                            break;

                        case EnumDsSimFrameLifecyclephase.Initialize:
                            startupFunctions.Add(function.DsSimFrameFunctionName);
                            break;

                        case EnumDsSimFrameLifecyclephase.PreInitialize:
                            initializationFunctions.Add(function.DsSimFrameFunctionName);
                            break;

                        case EnumDsSimFrameLifecyclephase.AfterShutdown:
                            terminationFunctions.Add(function.DsSimFrameFunctionName);
                            break;

                        case EnumDsSimFrameLifecyclephase.BeforeShutdown:
                            shutdownFunctions.Add(function.DsSimFrameFunctionName);
                            break;
                    }
                }
            }           

            // The arrays are assigned only at the end, so an exception part way through leaves the
            // properties unset; a phase with no functions yields an empty array, never null.
            this.InitializationFunctions = initializationFunctions.ToArray();
            this.StartupFunctions = startupFunctions.ToArray();
            this.RunFunctions = runFunctions.ToArray();
            this.TerminationFunctions = terminationFunctions.ToArray();
            this.ShutdownFunctions = shutdownFunctions.ToArray();
        }
    }
}
