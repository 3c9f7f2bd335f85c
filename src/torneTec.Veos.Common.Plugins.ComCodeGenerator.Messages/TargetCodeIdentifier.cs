using System.Globalization;
using System.Resources;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    /// <summary>
    /// The C identifiers of the generated Com module (AUTOSAR Com names, the types of ComStack_Types.h/Com_Types.h and
    /// the functions of Com_Util.h, Com_Dsfral.h and PduR_Com.h), read from the embedded TargetCodeIdentifier.resx.
    /// </summary>
    internal class TargetCodeIdentifier
    {
        #region Fields

        /// <summary>
        /// The resource manager, created on first use.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Culture of the looked-up strings (null: the current UI culture).
        /// </summary>
        private static CultureInfo resourceCulture;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the resource manager of these strings.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages.TargetCodeIdentifier", typeof(TargetCodeIdentifier).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or sets the culture of the looked-up strings.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Gets the name of the function that de-initializes the Com module (<c>Com_DeInit</c>).
        /// </summary>
        internal static string Function_ComDeInit
        {
            get { return ResourceManager.GetString("Function_ComDeInit", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that returns the status of the Com module (<c>Com_GetStatus</c>).
        /// </summary>
        internal static string Function_ComGetStatus
        {
            get { return ResourceManager.GetString("Function_ComGetStatus", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that initializes the Com module (<c>Com_Init</c>).
        /// </summary>
        internal static string Function_ComInit
        {
            get { return ResourceManager.GetString("Function_ComInit", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that copies bytes (source, destination, length; Com_Util.h) (<c>Com_CopyArray</c>).
        /// </summary>
        internal static string Function_CopyArray
        {
            get { return ResourceManager.GetString("Function_CopyArray", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that invalidates a group signal (<c>Com_InvalidateShadowSignal</c>).
        /// </summary>
        internal static string Function_InvalidateShadowSignal
        {
            get { return ResourceManager.GetString("Function_InvalidateShadowSignal", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that invalidates a signal (<c>Com_InvalidateSignal</c>).
        /// </summary>
        internal static string Function_InvalidateSignal
        {
            get { return ResourceManager.GetString("Function_InvalidateSignal", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that invalidates a signal group (<c>Com_InvalidateSignalGroup</c>).
        /// </summary>
        internal static string Function_InvalidateSignalGroup
        {
            get { return ResourceManager.GetString("Function_InvalidateSignalGroup", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the cyclic reception function (<c>Com_MainFunctionRx</c>).
        /// </summary>
        internal static string Function_MainRx
        {
            get { return ResourceManager.GetString("Function_MainRx", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the cyclic transmission function (<c>Com_MainFunctionTx</c>).
        /// </summary>
        internal static string Function_MainTx
        {
            get { return ResourceManager.GetString("Function_MainTx", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that packs a big-endian signal into an I-PDU (Com_Dsfral.h) (<c>Dsfral_PackBE</c>).
        /// </summary>
        internal static string Function_PackBE
        {
            get { return ResourceManager.GetString("Function_PackBE", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that packs a little-endian signal into an I-PDU (Com_Dsfral.h) (<c>Dsfral_PackLE</c>).
        /// </summary>
        internal static string Function_PackLE
        {
            get { return ResourceManager.GetString("Function_PackLE", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the PDU router function that sends an I-PDU (PduR_Com.h) (<c>PduR_ComTransmit</c>).
        /// </summary>
        internal static string Function_PduRTransmit
        {
            get { return ResourceManager.GetString("Function_PduRTransmit", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that reads a received group signal (<c>Com_ReceiveShadowSignal</c>).
        /// </summary>
        internal static string Function_ReceiveShadowSignal
        {
            get { return ResourceManager.GetString("Function_ReceiveShadowSignal", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that reads a received signal (<c>Com_ReceiveSignal</c>).
        /// </summary>
        internal static string Function_ReceiveSignal
        {
            get { return ResourceManager.GetString("Function_ReceiveSignal", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that reads a received signal group (<c>Com_ReceiveSignalGroup</c>).
        /// </summary>
        internal static string Function_ReceiveSignalGroup
        {
            get { return ResourceManager.GetString("Function_ReceiveSignalGroup", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the macro that reports a development error (<c>Com_ReportError</c>).
        /// </summary>
        internal static string Function_ReportError
        {
            get { return ResourceManager.GetString("Function_ReportError", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function the lower layer calls when an I-PDU was received (<c>Com_RxIndication</c>).
        /// </summary>
        internal static string Function_RxIndication
        {
            get { return ResourceManager.GetString("Function_RxIndication", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that writes a signal to be sent (<c>Com_SendSignal</c>).
        /// </summary>
        internal static string Function_SendSignal
        {
            get { return ResourceManager.GetString("Function_SendSignal", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that writes a signal group to be sent (<c>Com_SendSignalGroup</c>).
        /// </summary>
        internal static string Function_SendSignalGroup
        {
            get { return ResourceManager.GetString("Function_SendSignalGroup", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that evaluates the signal filters of an I-PDU (<c>Com_TmsCheck</c>).
        /// </summary>
        internal static string Function_TmsCheck
        {
            get { return ResourceManager.GetString("Function_TmsCheck", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that sends an I-PDU (<c>Com_TriggerIPDUSend</c>).
        /// </summary>
        internal static string Function_TriggerIpduSend
        {
            get { return ResourceManager.GetString("Function_TriggerIpduSend", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that copies the signals of an I-PDU into its data (<c>Com_TriggerTransmit</c>).
        /// </summary>
        internal static string Function_TriggerTransmit
        {
            get { return ResourceManager.GetString("Function_TriggerTransmit", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function the lower layer calls when an I-PDU was sent (<c>Com_TxConfirmation</c>).
        /// </summary>
        internal static string Function_TxConfirmation
        {
            get { return ResourceManager.GetString("Function_TxConfirmation", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the macro that unpacks a big-endian signal from an I-PDU (Com_Dsfral.h) (<c>Dsfral_UnpackBE</c>).
        /// </summary>
        internal static string Function_UnpackBE
        {
            get { return ResourceManager.GetString("Function_UnpackBE", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the macro that unpacks a little-endian signal from an I-PDU (Com_Dsfral.h) (<c>Dsfral_UnpackLE</c>).
        /// </summary>
        internal static string Function_UnpackLE
        {
            get { return ResourceManager.GetString("Function_UnpackLE", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the function that writes a group signal to be sent (<c>Com_UpdateShadowSignal</c>).
        /// </summary>
        internal static string Function_UpdateShadowSignal
        {
            get { return ResourceManager.GetString("Function_UpdateShadowSignal", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the switch of the development error detection (<c>COM_DEV_ERROR_DETECT</c>).
        /// </summary>
        internal static string Identifier_ErrorDetect
        {
            get { return ResourceManager.GetString("Identifier_ErrorDetect", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the local variable that holds the invalid value of a signal (<c>invalidValue</c>).
        /// </summary>
        internal static string Identifier_InvalidValue
        {
            get { return ResourceManager.GetString("Identifier_InvalidValue", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the parameter that points to the data of an I-PDU (<c>PduInfoPtr</c>).
        /// </summary>
        internal static string Identifier_PduInfoPtr
        {
            get { return ResourceManager.GetString("Identifier_PduInfoPtr", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the member of an I-PDU's data that points to its bytes (<c>SduDataPtr</c>).
        /// </summary>
        internal static string Identifier_SignalDataUnitPointer
        {
            get { return ResourceManager.GetString("Identifier_SignalDataUnitPointer", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the variable that holds the status of the Com module (<c>Com_Status</c>).
        /// </summary>
        internal static string Identifier_Status
        {
            get { return ResourceManager.GetString("Identifier_Status", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the member of a signal group buffer that flags new values (<c>updated</c>).
        /// </summary>
        internal static string Identifier_Updated
        {
            get { return ResourceManager.GetString("Identifier_Updated", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the parameter of the initialization function (<c>config</c>).
        /// </summary>
        internal static string Parameter_Config
        {
            get { return ResourceManager.GetString("Parameter_Config", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the parameter that names a received I-PDU (<c>RxPduId</c>).
        /// </summary>
        internal static string Parameter_RxPduId
        {
            get { return ResourceManager.GetString("Parameter_RxPduId", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the parameter that points to a signal value (<c>SignalDataPtr</c>).
        /// </summary>
        internal static string Parameter_SignalDataPointer
        {
            get { return ResourceManager.GetString("Parameter_SignalDataPointer", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the parameter that names a signal group (<c>SignalGroupId</c>).
        /// </summary>
        internal static string Parameter_SignalGroupId
        {
            get { return ResourceManager.GetString("Parameter_SignalGroupId", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the parameter that names a signal (<c>SignalId</c>).
        /// </summary>
        internal static string Parameter_SignalId
        {
            get { return ResourceManager.GetString("Parameter_SignalId", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the parameter that names a sent I-PDU (<c>TxPduId</c>).
        /// </summary>
        internal static string Parameter_TxPduId
        {
            get { return ResourceManager.GetString("Parameter_TxPduId", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the status of the initialized Com module (<c>COM_INIT</c>).
        /// </summary>
        internal static string Result_Init
        {
            get { return ResourceManager.GetString("Result_Init", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the result of a service that is not available (<c>COM_SERVICE_NOT_AVAILABLE</c>).
        /// </summary>
        internal static string Result_NA
        {
            get { return ResourceManager.GetString("Result_NA", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the result of a failed request (<c>E_NOT_OK</c>).
        /// </summary>
        internal static string Result_NOK
        {
            get { return ResourceManager.GetString("Result_NOK", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the result of a successful request (<c>E_OK</c>).
        /// </summary>
        internal static string Result_OK
        {
            get { return ResourceManager.GetString("Result_OK", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the status of the uninitialized Com module (<c>COM_UNINIT</c>).
        /// </summary>
        internal static string Result_UnInit
        {
            get { return ResourceManager.GetString("Result_UnInit", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the type of the Com module's configuration (<c>Com_ConfigType</c>).
        /// </summary>
        internal static string Type_Config
        {
            get { return ResourceManager.GetString("Type_Config", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the type of an I-PDU handle id (<c>PduIdType</c>).
        /// </summary>
        internal static string Type_PduId
        {
            get { return ResourceManager.GetString("Type_PduId", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the type of an I-PDU's data (<c>PduInfoType</c>).
        /// </summary>
        internal static string Type_PduInfo
        {
            get { return ResourceManager.GetString("Type_PduInfo", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the type of a signal group handle id (<c>Com_SignalGroupIdType</c>).
        /// </summary>
        internal static string Type_SignalGroupId
        {
            get { return ResourceManager.GetString("Type_SignalGroupId", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the type of a signal handle id (<c>Com_SignalIdType</c>).
        /// </summary>
        internal static string Type_SignalId
        {
            get { return ResourceManager.GetString("Type_SignalId", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the type of the Com module's status (<c>Com_StatusType</c>).
        /// </summary>
        internal static string Type_Status
        {
            get { return ResourceManager.GetString("Type_Status", resourceCulture); }
        }

        /// <summary>
        /// Gets the name of the type of the result of a request (<c>Std_ReturnType</c>).
        /// </summary>
        internal static string Type_StdReturn
        {
            get { return ResourceManager.GetString("Type_StdReturn", resourceCulture); }
        }

        #endregion
    }
}
