using System;
using System.ServiceModel;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary> 
    /// Represents the reason of the faulted condition.
    /// </summary>
    [Serializable()]
    public enum OffSimFaultType
    {
        /// <summary> 
        /// The simulation access is restricted to a higher client access level.
        /// </summary>
        AccessRestricted,

        /// <summary> 
        /// The client is not known to the service.
        /// </summary>
        ClientNotFound,

        /// <summary> 
        /// An unspecific error of the server.
        /// </summary>
        InternalError,

        /// <summary> 
        /// A timeout occurred during normal communication between the server and client.
        /// </summary>
        TimeOut,
    }
}
