using System;
using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container represents a ComMUser that accesses the ComM on the referenced Channel. The users of a ComM may be for example COM, EcuM, DEM or BswM.  
    /// </summary>
   public interface IComMUserPerChannel : IModuleContainer
   {

     /// <summary>Reference to the ComMUser that corresponds to this channel user.
    ///
    /// Implementation Type: COMM_UserHandleType
    /// </summary>
    [Description("Reference to the ComMUser that corresponds to this channel user.\r\n\r\nImplementationType: COMM_UserHandleType")]
    string ComMUserChannel
    {
       // This is a string reference to a ComMUser container, while the user's own identifier is a
       // long. The link goes by reference, not by number.
       get;
       set;
    }
   }
}
