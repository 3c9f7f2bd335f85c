using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container contains the configuration parameters of COM transmission modes, when the ComFilter=false.
    /// </summary>
   public interface IComTxModeFalse : IModuleContainer
   {

     /// <summary>This container contains the configuration parameters of COM transmission modes.
    /// </summary>
    [Description("This container contains the configuration parameters of COM transmission modes.")]
    IComTxMode ComTxMode
    {
       // Getter only. The type is IComTxMode here, while IComTxModeTrue uses IComTxMode1.
       get;
    }
   }
}
