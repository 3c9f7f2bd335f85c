/*
 * A configured EcuM user's container name and its configured numeric index.
 */
namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator
{
    public interface IEcumUserConfiguration
    {
        string Name
        { get; }

        int Index
        { get; }
    }
}
