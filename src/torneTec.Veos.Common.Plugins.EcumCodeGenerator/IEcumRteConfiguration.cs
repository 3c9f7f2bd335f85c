/*
 * Names the generated RTE header file and its mode-switch call.
 */
namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator
{
    public interface IEcumRteConfiguration
    {
        string HeaderFile
        { get; }

        string RteSwitch
        { get; }
    }
}
