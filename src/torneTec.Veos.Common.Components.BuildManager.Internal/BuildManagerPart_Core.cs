/*
 * Runs the build on the thread started by BuildManagerPart, working on the one part registered
 * through Init. A run makes three passes over snapshots of the targets: it generates each
 * makefile, then compiles and parses the symbol table of each, then completes every target with
 * the shared result, reporting progress as a percentage along the way. StopBuildRequest is checked
 * between steps and forwarded to each TargetBuilder, and a manual reset event keeps runs from
 * overlapping. A failure sets the state back to NotRunning with a Failed result, re-enables the
 * builders and is reported through the part's error event.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using torneTec.Veos.Common.Components.BuildManager.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.VeosCore.Core;
using torneTec.Veos.Common.Libraries.VeosCore.ModelManagement;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Components.BuildManager.Internal.MakeFiles;
using BuilderTypes = global::torneTec.Veos.Common.Libraries.BuilderTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    /// <summary>
    /// Core build processing.
    /// </summary>
    internal static class BuildCore
    {
        #region Static Methods

        /// <summary>
        /// The run method of the build thread.
        /// </summary>
        public static void BuildThread()
        {
            // The event starts unsignalled and is set by Init. A run waits for it, closes it for
            // its own duration and reopens it in the outer finally, so the next run waits until
            // this one has fully ended.
            ReentranceLock.WaitOne();
            ReentranceLock.Reset();

            try
            {
                try
                {
                    string responseMessage = string.Empty;

                    try
                    {
                        // Counted once and used as the divisor for every progress step; with zero
                        // targets no loop body runs, nothing is divided and the run completes
                        // successfully.
                        double numberOfTargets = BuildManagerComponent.ExecuteSynchronized(
                            BuilderCoreSynchronizationRoot,
                            () => buildManager.Targets.Count());

                        var buildStartedMessage = new BuildStarted();
                        buildStartedMessage.SubmitWithContext(false);

                        double progressValue = 0;
                        MakeTargetMakeFiles(numberOfTargets, ref progressValue);

                        PerformBuild(numberOfTargets, ref progressValue);

                        responseMessage = CompleteTargetBuilds();
                    }
                    catch(Exception e)
                    {
                        BuildManager.State = BuildState.NotRunning;
                        BuildManager.BuildResult = BuildResultState.Failed;
                        responseMessage = "Fatal error during build process!" + Environment.NewLine;
                        responseMessage += "Message: " + e.Message + Environment.NewLine;

                        EnableTargetBuilders();

                        // These exception types are reported as a failed build and the thread ends
                        // normally; any other type is also reported and then rethrown to the outer
                        // handler.
                        if (e is OffSimBaseException || e is FileNotFoundException || e is DirectoryNotFoundException
                            || e is ThreadAbortException)
                        {
                            new BuildProcessFailed().Submit();
                            BuildManager.InvokeBuildError(e);
                        }
                        else
                        {
                            BuildManager.InvokeBuildError(e);
                            throw;
                        }
                    }
                    finally
                    {
                        // Runs on success, stop and failure, so in each case subscribers get
                        // BuildCompleted with the message prepared above.
                        Libraries.BuilderCore.BuilderCore.Default.MessageForwarder.RemoveContext();
                        BuildManager.InvokeBuildCompleted(responseMessage);
                    }
                }
                catch (Exception e)
                {
                    // A ThreadAbortException is raised again at the end of each catch block until
                    // ResetAbort is called; resetting here lets the thread finish and the
                    // reentrance event be set.
                    if (e is ThreadAbortException)
                    {
                        Thread.ResetAbort();
                    }
                    else
                    {
                        // Reached by exceptions rethrown by the inner handler and by failures in
                        // its finally block; without a registered part, the global filter receives
                        // them.
                        if (null != buildManager)
                        {
                            BuildManager.InvokeBuildError(e);
                        }
                        else
                        {
                            UnhandledExceptionFilter.ManageExceptionWithSubmitMessage(e);
                        }

                        EnableTargetBuilders();
                    }
                }
            }
            finally
            {
                ReentranceLock.Set();
            }
        }

        /// <summary>
        /// Tries to (re-)enable target builders in case of a fatal build error.
        /// </summary>
        private static void EnableTargetBuilders()
        {
            // Failures here are swallowed so the error path does not throw a second exception over
            // the original one.
            try
            {
                var targetBuilders = BuildManagerComponent.ExecuteSynchronized(
                    BuilderCoreSynchronizationRoot,
                    () => BuildManager.Targets.OfType<TargetBuilder>().ToArray());

                foreach (var targetBuilder in targetBuilders)
                {
                    // ResetEntryLock is called on each concrete TargetBuilder; other
                    // ITargetBuilder implementations are skipped by OfType.
                    targetBuilder.ResetEntryLock();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Disposes resources and updates build state.
        /// </summary>
        private static string CompleteTargetBuilds()
        {
            string responseMessage;

            lock (BuilderCoreSynchronizationRoot)
            {
                // A stop request that arrives after the last target still counts, so the run is
                // reported as Stopped, not Successful.
                if (StopBuildRequest)
                {
                    new BuildStopped().Submit();
                    responseMessage = "Build process stopped!";
                    BuildManager.BuildResult = BuildResultState.Stopped;
                    BuildManager.State = BuildState.NotRunning;
                }
                else
                {
                    new BuildCompleted().Submit();
                    responseMessage = "Build process completed successfully!";
                    BuildManager.BuildResult = BuildResultState.Successful;

                    bool analysisEnabled = BuildManagerComponent.ExecuteSynchronized(
                        BuilderCoreSynchronizationRoot,
                        () => BuildManager.Targets.Any(item => item.CodeAnalysis.EnableCodeSizeAnalysis));
                    // If any target enables code size analysis, the manager moves to Analyzing
                    // rather than Finished, and neither BuildTargets nor RebuildTargets starts
                    // from that state until InvalidateBuild.
                    if (!analysisEnabled)
                    {
                        BuildManager.State = BuildState.Finished;
                    }
                    else
                    {
                        new CodeSizeInformationBuildFinishedMessage().Submit();
                        BuildManager.State = BuildState.Analyzing;
                    }
                }

                var targetBuilders = BuildManagerComponent.ExecuteSynchronized(
                    BuilderCoreSynchronizationRoot,
                    () => buildManager.Targets.ToArray());

                foreach (ITargetBuilder targetBuilder in targetBuilders)
                {
                    // Each target receives the same overall result, read back from the manager
                    // after it was set above.
                    targetBuilder.FinishBuild(buildManager.BuildResult);
                }
            }

            return responseMessage;
        }

        private static void PerformBuild(double numberOfBuilds, ref double progressValue)
        {
            var targetBuilders = BuildManagerComponent.ExecuteSynchronized(
                BuilderCoreSynchronizationRoot,
                () => buildManager.Targets.ToArray());

            foreach (ITargetBuilder targetBuilder in targetBuilders)
            {
                // A stop is honoured before compiling each target and again between compiling and
                // parsing; a target that is only partly built keeps its BuildValid unchanged.
                if (StopBuildRequest)
                {
                    return;
                }

                var compileConfigurationInfoMessage = new CompilingMessage(Libraries.BuilderCore.Messages.MessageParameter.EncodeObjectInformation(targetBuilder.ModuleName, targetBuilder.VpuGuid));
                compileConfigurationInfoMessage.Submit();

                targetBuilder.CompileSources();

                // Per target, the makefile step adds 10/N, compiling adds 80/N and parsing adds
                // 10/N, so a full run reaches 100. With N = 4 the steps are 2.5 and 20, and
                // Convert.ToInt16 rounds half to even, so 2.5 is reported as 2 and 32.5 as 32.
                progressValue += 80 / numberOfBuilds;
                BuildManager.InvokeProgressChanged(Convert.ToInt16(progressValue));

                if (StopBuildRequest)
                {
                    return;
                }

                targetBuilder.ParseSymbolTable();

                // Only concrete TargetBuilder instances carry BuildValid; it is set once the
                // target has compiled and its symbol table has been parsed.
                if (targetBuilder is TargetBuilder)
                {
                    ((TargetBuilder)targetBuilder).BuildValid = true;
                }

                progressValue += 10 / numberOfBuilds;
                BuildManager.InvokeProgressChanged(Convert.ToInt16(progressValue));
            }
        }

        private static void MakeTargetMakeFiles(double numberOfBuilds, ref double progressValue)
        {
            var targetBuilders = BuildManagerComponent.ExecuteSynchronized(
                BuilderCoreSynchronizationRoot,
                () => buildManager.Targets.ToArray());

            foreach (ITargetBuilder targetBuilder in targetBuilders)
            {
                if (StopBuildRequest)
                {
                    return;
                }

                targetBuilder.MakeMakefile();

                progressValue += 10 / numberOfBuilds;
                BuildManager.InvokeProgressChanged(Convert.ToInt16(progressValue));
            }
        }

        #endregion

        #region Internals

        public static void Init(BuildManagerPart buildManagerPart)
        {
            lock (BuilderCoreSynchronizationRoot)
            {
                // Replaces any previously registered part and signals the reentrance event, so the
                // first BuildThread does not wait forever.
                buildManager = buildManagerPart;
                ReentranceLock.Set();
            }
        }

        /// <summary>
        /// Init must have run before the setter is used, because the setter walks the registered
        /// manager's targets to forward the flag to each TargetBuilder.
        /// </summary>
        public static bool StopBuildRequest
        {
            private get
            {
                lock (BuilderCoreSynchronizationRoot)
                {
                    return stopBuildRequest;
                }
            }

            set
            {
                lock (BuilderCoreSynchronizationRoot)
                {
                    stopBuildRequest = value;

                    foreach (TargetBuilder targetBuilder in BuildManager.Targets.OfType<TargetBuilder>())
                    {
                        targetBuilder.StopBuildRequest = value;
                    }
                }
            }
        }

        #endregion

        #region BuildManager Property

        private static BuildManagerPart BuildManager
        {
            get
            {
                lock (BuilderCoreSynchronizationRoot)
                {
                    return buildManager;
                }
            }
        }

        #endregion 

        #region Synchronization Roots

        /// <summary>
        /// Separate from BuildManagerPart's lock; the core takes it whenever it reads the target
        /// list or the stop flag.
        /// </summary>
        private static readonly object BuilderCoreSynchronizationRoot = new object();     // synchronization root for the build core (also for all actions touching the BuildManagerPart and its target builders)

        #endregion

        #region Static Fields
        
        private static BuildManagerPart buildManager;

        private static bool stopBuildRequest;

        private static readonly ManualResetEvent ReentranceLock = new ManualResetEvent(false);
        
        #endregion
    }
}
