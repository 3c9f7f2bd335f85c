using System;
using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container (service node element) represents a client or a customer of the ComM module that is designated to request communication modes.
    /// </summary>
   public interface IComMUser : IModuleContainer
   {

     /// <summary>An identifier that is needed to refer to a user in the system which is designated to request Communication modes.
    ///
    /// Implementation Type: ComM_UserHandleType
    /// </summary>
    [Description("An identifier that is needed to refer to a user in the system which is designated to request Communication modes.\r\n\r\nImplementationType: ComM_UserHandleType")]
    long ComMUserIdentifier
    {
       // ComMUserPerChannel refers to a user by string reference, not by this number. Keep the
       // number distinct per user, since it identifies the user.
       get;
       set;
    }
   }
}
