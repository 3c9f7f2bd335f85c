using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    /// <summary>
    /// Describes the type of context where the data access points are used, e.g. &apos;IoPoints&apos;,
    /// &apos;TestPoints&apos;, or &apos;RawDataAccessPoints&apos;.
    /// </summary>
    [Description("Describes the type of context where the data access points are used, e.g. 'IoPoints', 'TestPoints', or 'RawDataAccessPoints'.")]
    public enum EnumDapContextKind
    {
        IoPoints = 0,

        TestPoints = 1,

        RawDataAccessPoints = 2,
    }
}
