/*
 * Manages the target builders and the background thread that builds them, and exposes build state,
 * result and events. BuildTargets starts a thread running BuildCore.BuildThread; that static core
 * reads this instance's targets, updates State and BuildResult through the internal setters, and
 * raises progress, error and completion events through the Invoke methods. The builder list,
 * state, result and thread are guarded by one static lock object, which is separate from
 * BuildCore's own lock. State goes from NotRunning to Busy on start, then to Finished, Analyzing
 * or NotRunning when the core completes, stops or fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using torneTec.Veos.Common.Components.BuildManager.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.VeosCore.Core;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    internal class BuildManagerPart : IBuildManager
    {
        #region Synchronization Roots

        /// <summary>
        /// Static, so every instance shares it. Monitor locks are reentrant, which lets
        /// RebuildTargets and InvalidateBuild call locked members while already holding it.
        /// </summary>
        private static readonly object BuildManagerSynchronizationRoot = new object();   // synchronization root for changing topics of the BuildManagerPart (buildState, buildThread, ...)

        #endregion

        #region Constructors

        public BuildManagerPart()
        {
            this.targetBuilders = new TargetBuilderList(this);
            this.buildState = BuildState.NotRunning;
            this.buildResultState = BuildResultState.NoResult;
            this.buildThreadPriority = ThreadPriority.Normal;

            // Registers this instance as the single part the static BuildCore works on and opens
            // its reentrance gate; a part constructed later replaces the earlier one.
            BuildCore.Init(this);
        }

        #endregion

        #region Properties

        public IEnumerable<ITargetBuilder> Targets
        {
            get
            {
                // Only fetching the reference is locked; the live collection itself is returned,
                // so enumeration happens outside this lock.
                lock (BuildManagerSynchronizationRoot)
                {
                    return this.targetBuilders;
                }
            }
        }

        public BuildState State
        {
            get
            {
                lock (BuildManagerSynchronizationRoot)
                {
                    return this.buildState;
                }
            }

            internal set
            {
                lock (BuildManagerSynchronizationRoot)
                {
                    this.buildState = value;
                }
            }
        }

        public BuildResultState BuildResult
        {
            get
            {
                lock (BuildManagerSynchronizationRoot)
                {
                    return this.buildResultState;
                }
            }

            internal set
            {
                lock (BuildManagerSynchronizationRoot)
                {
                    this.buildResultState = value;
                }
            }
        }

        public bool BuildThreadRunning
        {
            get
            {
                lock (BuildManagerSynchronizationRoot)
                {
                    if (null == this.buildThread)
                    {
                        return false;
                    }

                    // Any thread state other than exactly Stopped or Aborted, including Unstarted,
                    // counts as running.
                    return ((ThreadState.Stopped != this.buildThread.ThreadState) && (ThreadState.Aborted != this.buildThread.ThreadState));
                }
            }
        }

        #endregion

        #region Methods

        public void BuildTargets()
        {
            BuildState state = this.State;
            // A build starts only from NotRunning. After Finished it must go through
            // RebuildTargets, and Analyzing blocks both until InvalidateBuild resets the state.
            if (state != BuildState.NotRunning)
            {
                return;
            }

            // Clears a stop left from an earlier run before the new thread reads it; the setter
            // also pushes false to each target builder.
            BuildCore.StopBuildRequest = false;
            this.BuildResult = BuildResultState.NoResult;

            BuildManagerComponent.ExecuteSynchronized(BuildManagerSynchronizationRoot,
                () =>
                {
                    this.buildThread = new Thread(BuildCore.BuildThread);
                    // Fixed culture for the build thread, so formatting and parsing there do not
                    // follow the user's locale.
                    this.buildThread.CurrentCulture = new CultureInfo("en-us");
                    this.buildThread.Priority = this.buildThreadPriority;
                    // Busy is set before Start, so once this block finishes, State already reports
                    // the build even if the thread has not yet begun.
                    this.buildState = BuildState.Busy;
                    this.buildThread.Start();
                });
        }

        public void RebuildTargets()
        {
            lock (BuildManagerSynchronizationRoot)
            {
                switch (this.State)
                {
                    case BuildState.NotRunning:
                    case BuildState.Finished:
                        // Resets Finished to NotRunning so the state check in BuildTargets lets
                        // the new build start; a Busy or Analyzing manager is left alone.
                        this.State = BuildState.NotRunning;
                        this.BuildTargets();
                        break;
                }
            }
        }

        public void Stop()
        {
            BuildState buildState = this.State;

            if (BuildState.Busy == buildState)
            {
                // Only signals the request; the build thread checks it between targets and steps,
                // then finishes with a Stopped result.
                BuildCore.StopBuildRequest = true;
            }
        }

        public void Abort(uint millisecondsTimeout)
        {
            BuildState state = this.State;
            if (state != BuildState.Busy)
            {
                return;
            }

            this.Stop();

            Thread thread = BuildManagerComponent.ExecuteSynchronized(
                BuildManagerSynchronizationRoot,
                () => this.buildThread);
            // The uint is cast to int. Values up to int.MaxValue wait that many milliseconds, and
            // uint.MaxValue becomes -1, which Join treats as waiting without limit.
            thread.Join((int)millisecondsTimeout);

            BuildManagerComponent.ExecuteSynchronized(
                BuildManagerSynchronizationRoot,
                () =>
                {
                    if (this.BuildThreadRunning)
                    {
                        // Thread.Abort raises ThreadAbortException in the build thread; BuildCore
                        // catches it, reports a failed build and calls Thread.ResetAbort so the
                        // thread ends normally.
                        this.buildThread.Abort();
                    }
                });
        }

        public ITargetBuilder AddNewTargetBuilder()
        {
            lock (BuildManagerSynchronizationRoot)
            {
                var targetBuilder = new TargetBuilder();
                this.targetBuilders.Add(targetBuilder);
                return targetBuilder;
            }
        }

        public bool RemoveTargetBuilder(ITargetBuilder targetBuilder)
        {
            lock (BuildManagerSynchronizationRoot)
            {
                return this.targetBuilders.Remove(targetBuilder);
            }
        }

        public void ClearTargetBuilders()
        {
            lock (BuildManagerSynchronizationRoot)
            {
                this.targetBuilders.Clear();
            }
        }

        public void InvalidateBuild()
        {
            lock (BuildManagerSynchronizationRoot)
            {
                // Forces NotRunning even from Busy or Analyzing, so BuildTargets can start again;
                // every concrete TargetBuilder is marked as needing a rebuild.
                this.State = BuildState.NotRunning;
                this.BuildResult = BuildResultState.NoResult;

                var targetBuilders = BuildManagerComponent.ExecuteSynchronized(
                    BuildManagerSynchronizationRoot,
                    () => this.targetBuilders.OfType<TargetBuilder>().ToArray());

                foreach (TargetBuilder targetBuilder in targetBuilders)
                {
                    targetBuilder.BuildValid = false;
                }
            }
        }

        public void Reset()
        {
            // Builders are cleared first, so InvalidateBuild then finds none to mark and only
            // resets state and result; afterwards all event subscribers are dropped.
            this.ClearTargetBuilders();
            this.InvalidateBuild();

            this.BuildProgressChanged = null;
            this.BuildCompleted = null;
            this.BuildError = null;
        }

        internal void InvokeBuildCompleted(string responseMessage)
        {
            if (null != this.BuildCompleted)
            {
                // Subscribers receive the result BuildCore set before this call, together with its
                // response message.
                this.BuildCompleted(this.buildResultState, responseMessage);
            }
        }

        internal void InvokeProgressChanged(int progressValue)
        {
            if (null != this.BuildProgressChanged)
            {
                this.BuildProgressChanged(progressValue);
            }
        }

        internal void InvokeBuildError(Exception e)
        {
            if (null != this.BuildError)
            {
                this.BuildError(this, e);
            }
            else
            {
                // Without a BuildError subscriber, the exception goes to the global
                // unhandled-exception filter instead of being lost.
                UnhandledExceptionFilter.ManageExceptionWithSubmitMessage(e);
            }
        }

        #endregion

        #region Events

        public event BuildProgressChangedEventHandler BuildProgressChanged;

        public event BuildCompletedEventHandler BuildCompleted;

        public event BuildErrorEventHandler BuildError;

        #endregion

        #region Fields

        /// <summary>
        /// List of target builders.
        /// </summary>
        private readonly ICollection<ITargetBuilder> targetBuilders;

        /// <summary>
        /// The state of the build manager.
        /// </summary>
        private BuildState buildState;

        /// <summary>
        /// The last result of the build process.
        /// </summary>
        private BuildResultState buildResultState;

        /// <summary>
        /// The thread in which the build processing is done.
        /// </summary>
        private Thread buildThread;

        /// <summary>
        /// The scheduling priority of the build thread.
        /// </summary>
        private ThreadPriority buildThreadPriority;

        #endregion
    }
}
