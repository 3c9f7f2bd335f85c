using System;

namespace torneTec.Veos.Common.Components
{
  /// <summary>
  /// Both servers are exposed through get-only properties, so consumers can use them but never
  /// replace them.
  /// </summary>
  public interface ISimulatorKernel
  {
    /// <summary>
    /// Shutdown the sim kernel.
    /// </summary>
    event Action Shutdown;

    /// <summary>
    /// Provides the IA access restriction server.
    /// </summary>
    SimulatorKernel.IAccessRestrictionServer AccessRestrictionServer
    {
      get;
    }

    /// <summary>
    /// Provides the simulation server.
    /// </summary>
    SimulatorKernel.ISimulationServer SimulationServer
    {
      get;
    }
  }
}
