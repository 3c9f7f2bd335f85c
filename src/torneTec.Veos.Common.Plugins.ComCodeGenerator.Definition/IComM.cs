using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This module (service node element) configures the parameters and functions of the AUTOSAR Communication Manager. Only one instance is allowed per ECU.
    /// </summary>
   [DefinitionRefAttribute("/AUTOSAR/ComM")]
   public interface IComM : IModule
   {

     /// <summary>This container contains the configuration (parameters) of the bus channel(s). The channel parameters shall be harmonized within the whole communication stack.
    /// </summary>
    [Description("This container contains the configuration (parameters) of the bus channel(s). The channel parameters shall be harmonized within the whole communication stack.")]
    IContainers<IComMChannel> ComMChannel
    {
       // Getter only, so channels are added to the returned collection rather than assigned.
       get;
    }
    
     /// <summary>General configuration parameters of the Communication Manager.
    /// </summary>
    [Description("General configuration parameters of the Communication Manager.")]
    IComMGeneral ComMGeneral
    {
       // This is a single container, not a collection, which matches the rule of one general
       // settings instance per ECU.
       get;
    }
    
     /// <summary>This container contains a list of identifiers that are needed to refer to a user in the system which is designated to request Communication modes.
    /// </summary>
    [Description("This container contains a list of identifiers that are needed to refer to a user in the system which is designated to request Communication modes.")]
    IContainers<IComMUser> ComMUser
    {
       // ComMUserPerChannel entries refer to these users by string, so renaming or removing a user
       // here can leave such a reference pointing at nothing.
       get;
    }
   }
}
