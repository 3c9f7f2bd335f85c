using System;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Components.SimulatorKernel
{
  /// <summary>
  /// Controls every simulation together rather than one at a time. The four events are plain
  /// Actions, so handlers receive no arguments and must query any state they need themselves.
  /// Initialize treats comPorts as optional, defaulting to null. Start and Step run without the
  /// debugger unless withDebugger is true.
  /// </summary>
  public interface ISimulationServer
  {
    /// <summary>
    /// Fired if simulation is reseted.
    /// </summary>
    event Action SimulationReseted;

    /// <summary>
    /// Fired if simulation is started.
    /// </summary>
    event Action SimulationStarted;

    /// <summary>
    /// Fired if simulation is paused.
    /// </summary>
    event Action SimulationPaused;

    /// <summary>
    /// Fired if simulation was resumed from pause.
    /// </summary>
    event Action SimulationResumedFromPause;

    /// <summary>
    /// Initialize the simulation server (Load simulation, setup configuration)
    /// </summary>
    /// <param name="osaFile">Path to the osa-file which should be initialized</param>
    /// <param name="comPorts">List of simulation components and com ports which should be initialized</param>
    void Initialize(string osaFile, IEnumerable<KeyValuePair<Guid, uint>> comPorts = null);

    /// <summary>
    /// Reset all simulations.
    /// </summary>
    void Reset();

    /// <summary>
    /// Start all simulations.
    /// </summary>
    void Start(bool withDebugger = false);

    /// <summary>
    /// Pause all simulations.
    /// </summary>
    void Pause();

    /// <summary>
    /// Step all simulations.
    /// </summary>
    void Step(bool withDebugger = false);

    /// <summary>
    /// Stops all simulations.
    /// </summary>
    void Stop();

    /// <summary>
    /// Returns whether the given osa file was initialized by the sim kernel.
    /// </summary>
    /// <param name="osaFile">The osa file path.</param>
    /// <returns>True if the osa file is already inialized, else False.</returns>
    bool IsOsaFileInitialized(string osaFile);
  }
}
