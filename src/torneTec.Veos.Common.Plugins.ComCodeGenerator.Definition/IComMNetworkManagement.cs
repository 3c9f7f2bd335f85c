using System;
using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container contains the configuration parameters of the network Management. These parameters have no effect if no ComMNmVariant is configured for this channel.
    /// </summary>
   public interface IComMNetworkManagement : IModuleContainer
   {

     /// <summary>Defines the timeout (in seconds) after state ready sleep is left.
    /// </summary>
    [Description("Defines the timeout (in seconds) after state ready sleep is left.")]
    System.Nullable<double> ComMNmLightTimeout
    {
       // Null means no timeout is set. The value is in seconds as a double, so 2 s is 2.0.
       get;
       set;
    }
    
     /// <summary>Defines the functionality of the networkmanagement.
    ///
    /// Shall be harmonized with NM configuration.
    /// </summary>
    [Description("Defines the functionality of the networkmanagement.\r\n\r\nShall be harmonized with NM configuration.")]
    EnumComMNmVariant ComMNmVariant
    {
       // IComMChannel.ComMNoFullCom and IComMGeneral.ComMEcuGroupClassification both depend on
       // this value, so change them together.
       get;
       set;
    }
   }
}
