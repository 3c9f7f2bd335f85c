namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container is used to define how the DEM can obtain the value of a PID or DID from either a SWC, or from a function on another BSWM.
    /// </summary>
    public interface IDemPidOrDid : IModuleContainer
    {
        #region parameters

        /// <summary>
        /// <b>Name of a function of prototype ConditionCheckRead used to check whether the DID can be read</b>
        /// </summary>
        [Description("<b>Name of a function of prototype ConditionCheckRead used to check whether the DID can be read</b>")]
        string DemDidConditionCheckReadFnc
        {
            // Applies to DIDs only. Like the other function names here, it matters only when
            // DemPidOrDidUsePort is false.
            get;
            set;
        }

        /// <summary>
        /// Identifier of the DID
        /// </summary>
        [Description("Identifier of the DID")]
        long? DemDidIdentifier
        {
            // Nullable: a value here marks the entry as a DID. Exactly one of DemDidIdentifier and
            // DemPidIdentifier should hold a value. The interface accepts both or neither, so
            // check this before use.
            get;
            set;
        }

        /// <summary>
        /// <b>Name of a function of prototype ReadDataLength used to obtain the lenght of a dynamically sized DID.</b>
        /// <b>In case this container is present, it indicates that the DID has a dynamic length.</b>
        /// <b>In case DemPidOrDidUsePort=true, the actual function-name is not used as the information is obtained through an R-Port.</b>
        /// </summary>
        [Description(@"<b>Name of a function of prototype ReadDataLength used to obtain the lenght of a dynamically sized DID.</b>
                                        <b>In case this container is present, it indicates that the DID has a dynamic length.</b>
                                        <b>In case DemPidOrDidUsePort=true, the actual function-name is not used as the information is obtained through an R-Port.</b>")]
        string DemDidReadDataLengthFnc
        {
            // Its presence signals a DID of dynamic length. When DemPidOrDidUsePort is true, the
            // name itself is ignored because the length comes through the R-Port.
            get;
            set;
        }

        /// <summary>
        /// <b>In case of a DID and if DemPidOrDidUserPort is false, this defines the function of prototype ReadData used to get the value of the DID.</b>
        /// </summary>
        [Description("<b>In case of a DID and if DemPidOrDidUserPort is false, this defines the function of prototype ReadData used to get the value of the DID.</b>")]
        string DemDidReadFnc
        {
            // Read function for the DID value. It is used only on the function-call route, not
            // with an R-Port.
            get;
            set;
        }

        /// <summary>
        /// <b>identifier of the PID</b>
        /// </summary>
        [Description("<b>identifier of the PID</b>")]
        long? DemPidIdentifier
        {
            // Nullable counterpart of DemDidIdentifier: a value here marks the entry as a PID.
            get;
            set;
        }

        /// <summary>
        /// This defines the size of the PID or DID
        /// </summary>
        [Description("This defines the size of the PID or DID")]
        long DemPidOrDidSize
        {
            // Not nullable, so it applies to whichever of the two identifiers is set.
            get;
            set;
        }

        /// <summary>
        /// True when an R-Port is used to obtain the PID (interface PIDServices) or DID (interface DIDServices).
        /// False when the information is obtained when calling functions on another BSWM.
        /// </summary>
        [Description(@"True when an R-Port is used to obtain the PID (interface PIDServices) or DID (interface DIDServices).
                                        False when the information is obtained when calling functions on another BSWM.")]
        bool DemPidOrDidUsePort
        {
            // Chooses between the R-Port route and direct function calls. When true, the Fnc name
            // members are unused and the container name is the port name.
            get;
            set;
        }

        /// <summary>
        /// <b>Name of a function of prototype GetPIDValue.</b>
        /// <b>This function is used to obtain the value of a PID for the case that DemPidOrDidUsePort is false.</b>
        /// </summary>
        [Description(@"<b>Name of a function of prototype GetPIDValue.</b>
                                        <b>This function is used to obtain the value of a PID for the case that DemPidOrDidUsePort is false.</b>")]
        string DemPidReadFnc
        {
            // Used only for PIDs and only when DemPidOrDidUsePort is false.
            get;
            set;
        }
        #endregion
    }
}
