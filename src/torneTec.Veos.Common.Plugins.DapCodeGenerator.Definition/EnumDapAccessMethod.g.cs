using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    /// <summary>
    /// Describes the data flow direction and the signature of the access function, e.g. &apos;ReadByReference&apos; or
    /// &apos;WriteByReference&apos;.
    /// </summary>
    [Description("Describes the data flow direction and the signature of the access function, e.g. 'ReadByReference' or 'WriteByReference'.")]
    public enum EnumDapAccessMethod
    {
        ReadByReference = 0,

        WriteByReference = 1,
    }
}
