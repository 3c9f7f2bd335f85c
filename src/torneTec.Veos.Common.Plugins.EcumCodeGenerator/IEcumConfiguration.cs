/*
 * The module view contract: code and RTE settings, plus Validate, which
 * EcumCodeGenerator.ValidateInternal calls.
 */
namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator
{
    public interface IEcumConfiguration
    {
        IEcumCodeConfiguration CodeConfiguration
        { get; }
        
        IEcumRteConfiguration RteConfiguration
        { get; }

        void Validate();
    }
}
