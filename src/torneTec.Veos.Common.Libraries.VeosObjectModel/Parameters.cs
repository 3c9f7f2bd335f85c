/*
 * Holds one shared configuration reader, taken from TargetSimulationConfigurations.Default in the
 * static constructor and returned to internal callers through TsmConfigurationReader.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
  using torneTec.Veos.Common.Libraries.VeosCore;


  /// <summary>
  /// Central access point for the target simulation configuration reader.
  /// </summary>
  internal static class Parameters
  {
    private static ITsmConfigurationReader reader;

    static Parameters()
    {
      reader = TargetSimulationConfigurations.Default;
    }

    internal static ITsmConfigurationReader TsmConfigurationReader
    {
      get
      {
        // When the field is null, Default is read again on access.
        if (null == reader)
        {
          reader = TargetSimulationConfigurations.Default;
        }
        return reader;
      }
    }
  }
}
