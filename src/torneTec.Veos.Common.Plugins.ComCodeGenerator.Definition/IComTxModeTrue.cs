using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container contains the configuration parameters of COM transmission modes, when the ComFilter=true.
    /// </summary>
   public interface IComTxModeTrue : IModuleContainer
   {

     /// <summary>This container contains the configuration parameters of COM transmission modes.
    /// </summary>
    [Description("This container contains the configuration parameters of COM transmission modes.")]
    IComTxMode1 ComTxMode
    {
       // Getter only. The type is IComTxMode1, not IComTxMode as in IComTxModeFalse, though both
       // carry the same members.
       get;
    }
   }
}
