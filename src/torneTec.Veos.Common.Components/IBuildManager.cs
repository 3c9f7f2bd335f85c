using System.Collections.Generic;
using torneTec.Veos.Common.Components.BuildManager;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// Builds VPUs: each target builder writes the makefile fragment of its VPU, runs make with the Target Simulation
    /// Module's makefile and parses the symbol table of the binary. The build runs in a thread of its own.
    /// </summary>
    public interface IBuildManager
    {
        #region Properties

        /// <summary>Gets the targets to build.</summary>
        IEnumerable<ITargetBuilder> Targets { get; }

        /// <summary>Gets the state of the build manager.</summary>
        BuildState State { get; }

        /// <summary>Gets the result of the last build.</summary>
        BuildResultState BuildResult { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Starts the build of all targets, if no build ran since the last <see cref="InvalidateBuild"/>.
        /// </summary>
        void BuildTargets();

        /// <summary>
        /// Starts the build of all targets again after a finished build.
        /// </summary>
        void RebuildTargets();

        /// <summary>
        /// Asks a running build to stop.
        /// </summary>
        void Stop();

        /// <summary>
        /// Stops a running build, aborting its thread if it does not end in time.
        /// </summary>
        /// <param name="millisecondsTimeout">The time the build gets to stop.</param>
        void Abort(uint millisecondsTimeout);

        /// <summary>
        /// Adds a new target.
        /// </summary>
        /// <returns>The builder of the target.</returns>
        ITargetBuilder AddNewTargetBuilder();

        /// <summary>
        /// Removes a target.
        /// </summary>
        /// <param name="targetBuilder">The builder of the target.</param>
        /// <returns>Whether the target was removed.</returns>
        bool RemoveTargetBuilder(ITargetBuilder targetBuilder);

        /// <summary>
        /// Removes all targets.
        /// </summary>
        void ClearTargetBuilders();

        /// <summary>
        /// Marks the last build as invalid, so that the targets are built anew.
        /// </summary>
        void InvalidateBuild();

        /// <summary>
        /// Removes all targets and event handlers and invalidates the build.
        /// </summary>
        void Reset();

        #endregion

        #region Events

        /// <summary>Raised when the progress of the build changes (0..100).</summary>
        event BuildProgressChangedEventHandler BuildProgressChanged;

        /// <summary>Raised when a build ends, successfully or not.</summary>
        event BuildCompletedEventHandler BuildCompleted;

        /// <summary>Raised when a build fails with an exception.</summary>
        event BuildErrorEventHandler BuildError;

        #endregion
    }
}
