using System;
using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// Configuration parameters of signal groups.
    /// </summary>
   public interface IComSignalGroup : IModuleContainer
   {

     /// <summary>This parameter defines the action performed upon reception of an invalid signal.
    ///                                        Relating to signal groups the action in case if one of the included signals is an invalid signal.
    ///                                        If Replace is used the ComSignalInitValue will be used for the replacement.
    /// </summary>
    [Description("This parameter defines the action performed upon reception of an invalid signal.\r\n                                        Relating to signal groups the action in case if one of the included signals is an invalid signal.\r\n                                        If Replace is used the ComSignalInitValue will be used for the replacement.")]
    System.Nullable<EnumComDataInvalidAction> ComDataInvalidAction
    {
       // Applies to the whole group when any included signal is invalid. Replace uses each
       // signal's ComSignalInitValue. IComSignal uses the same wording, and the Description text
       // repeats the summary, so keep all in step.
       get;
       set;
    }
    
     /// <summary>COM412: This parameter defines the action performed upon a reception timeout violation.
    ///
    ///                                        COM500: If this parameter is omitted or configured to None no replacement shall take place.
    ///
    ///                                        COM470:  Relating to signals: When this parameter is set to Replace, the replacement value used shall be the ComInitValue.
    ///
    ///                                        COM513: Relating to signal groups: When this parameter is set to Replace, all included signals shall be set to their ComInitValue.
    /// </summary>
    [Description("COM412: This parameter defines the action performed upon a reception timeout violation.\r\n\r\n                                        COM500: If this parameter is omitted or configured to None no replacement shall take place.\r\n\r\n                                        COM470:  Relating to signals: When this parameter is set to Replace, the replacement value used shall be the ComInitValue.\r\n\r\n                                        COM513: Relating to signal groups: When this parameter is set to Replace, all included signals shall be set to their ComInitValue.")]
    System.Nullable<EnumComRxDataTimeoutAction> ComRxDataTimeoutAction
    {
       // Null and None behave the same. Replace sets every included signal to its init value, not
       // only the signal that timed out.
       get;
       set;
    }
    
     /// <summary>Defines if a write access to this signal can trigger the transmission of the corresponding I-PDU. If the I-PDU is triggered, depends also on the transmission mode of the corresponding I-PDU.
    ///
    ///                                        TRIGGERED: Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU.
    ///
    ///                                        PENDING: A write access to this signal never triggers the transmission of the corresponding I-PDU.
    ///
    ///                                        TRIGGERED_ON_CHANGE: Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU, but only in case the written value is different to the locally stored (last written or init) value.
    ///
    ///                                        TRIGGERED_WITHOUT_REPETITION:  Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU just once without a repetition.
    ///
    ///                                        TRIGGERED_ON_CHANGE_WITHOUT_REPETITION: Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU just once without a repetition, but only in case the written value is different to the locally stored (last written or init) value.
    /// </summary>
    [Description("Defines if a write access to this signal can trigger the transmission of the corresponding I-PDU. If the I-PDU is triggered, depends also on the transmission mode of the corresponding I-PDU.\r\n\r\n                                        TRIGGERED: Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU.\r\n\r\n                                        PENDING: A write access to this signal never triggers the transmission of the corresponding I-PDU.\r\n\r\n                                        TRIGGERED_ON_CHANGE: Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU, but only in case the written value is different to the locally stored (last written or init) value.\r\n\r\n                                        TRIGGERED_WITHOUT_REPETITION:  Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU just once without a repetition.\r\n\r\n                                        TRIGGERED_ON_CHANGE_WITHOUT_REPETITION: Depending on the transmission mode, a write access to this signal can trigger the transmission of the corresponding I-PDU just once without a repetition, but only in case the written value is different to the locally stored (last written or init) value.")]
    System.Nullable<EnumComTransferProperty> ComTransferProperty
    {
       // Null means not configured. A write to the group triggers by these rules: PENDING never
       // triggers, and the other values depend on the I-PDU's transmission mode.
       get;
       set;
    }
    
     /// <summary>Only valid on sender side: Name of Com_CbkTxErr callback function to be called.
    ///                                        If this parameter is omitted no error notification shall take place.
    /// </summary>
    [Description("Only valid on sender side: Name of Com_CbkTxErr callback function to be called.\r\n                                        If this parameter is omitted no error notification shall take place.")]
    string ComErrorNotification
    {
       // Sending side only. Null means no error callback is called.
       get;
       set;
    }
    
     /// <summary>Only valid on receiver side: Name of Com_CbkRxInv callback function to be called.
    ///
    ///                                        Name of the function which notifies the RTE about the reception of an invalidated signal/ signal group. 
    ///                                        Only applicable if ComSignalDataInvalidAction is configured to Notify.
    /// </summary>
    [Description("Only valid on receiver side: Name of Com_CbkRxInv callback function to be called.\r\n\r\n                                        Name of the function which notifies the RTE about the reception of an invalidated signal/ signal group. \r\n                                        Only applicable if ComSignalDataInvalidAction is configured to Notify.")]
    string ComInvalidNotification
    {
       // Takes effect only when ComDataInvalidAction is Notify. The callback reports the
       // invalidated group to the RTE.
       get;
       set;
    }
    
     /// <summary>On sender side: Name of Com_CbkTxAck callback function to be called.
    ///                                        On receiver side: Name of Com_CbkRxAck callback function to be called.
    ///
    ///                                        If this parameter is omitted no notification shall take place.
    /// </summary>
    [Description("On sender side: Name of Com_CbkTxAck callback function to be called.\r\n                                        On receiver side: Name of Com_CbkRxAck callback function to be called.\r\n\r\n                                        If this parameter is omitted no notification shall take place.")]
    string ComNotification
    {
       // One name for both directions: Com_CbkTxAck when sending, Com_CbkRxAck when receiving.
       // Null means no callback is called.
       get;
       set;
    }
    
     /// <summary>On sender side: Name of Com_CbkTxTOut callback function to be called.
    ///                                        On receiver side: Name of Com_CbkRxTOut callback function to be called.
    /// </summary>
    [Description("On sender side: Name of Com_CbkTxTOut callback function to be called.\r\n                                        On receiver side: Name of Com_CbkRxTOut callback function to be called.")]
    string ComTimeoutNotification
    {
       // As with ComNotification, one name covers both the sending and the receiving timeout
       // callback.
       get;
       set;
    }
    
     /// <summary>Defines the first timeout period for the deadline monitoring. Details can be found in [17].
    ///
    ///                                        Note: See also COM263 for the configuration of the remaining timeout periods.
    ///
    ///                                        Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.
    /// </summary>
    [Description("Defines the first timeout period for the deadline monitoring. Details can be found in [17].\r\n\r\n                                        Note: See also COM263 for the configuration of the remaining timeout periods.\r\n\r\n                                        Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.")]
    System.Nullable<long> ComFirstTimeoutFactor
    {
       // Ignored when ComTimeoutFactor is null or 0. A 16-bit counter caps this value at 65535.
       get;
       set;
    }
    
     /// <summary>The numerical value used as the ID.
    ///
    ///                                        For signals it is required by the API calls Com_UpdateShadowSignal, Com_ReceiveShadowSignal and Com_InvalidateShadowSignal.
    ///                                        For signals groups it is required by the Com_SendSignalGroup and Com_ReceiveSignalGroup calls.
    /// </summary>
    [Description("The numerical value used as the ID.\r\n\r\n                                        For signals it is required by the API calls Com_UpdateShadowSignal, Com_ReceiveShadowSignal and Com_InvalidateShadowSignal.\r\n                                        For signals groups it is required by the Com_SendSignalGroup and Com_ReceiveSignalGroup calls.")]
    long ComHandleId
    {
       // Com_SendSignalGroup and Com_ReceiveSignalGroup select a group by this value, so two
       // groups sharing an ID cannot be addressed separately.
       get;
       set;
    }
    
     /// <summary>COM263: Defines the timeout period for the deadline monitoring. Details can be found in [17]. 
    ///
    ///                                        Note: The period for the ComFirstTimeoutFactor could differ from the ComTimeoutFactor.
    ///                                        Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.
    ///
    ///                                        COM264: If deadline monitoring is used on a signal with an update-bit this defines the timeout for deadline monitoring. 
    ///
    ///                                        COM333: If the timeout is omitted or configured to 0 than no timeout monitoring shall take place. In this case ComFirstTimeoutFactor shall be ignored.
    /// </summary>
    [Description("COM263: Defines the timeout period for the deadline monitoring. Details can be found in [17]. \r\n\r\n                                        Note: The period for the ComFirstTimeoutFactor could differ from the ComTimeoutFactor.\r\n                                        Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.\r\n\r\n                                        COM264: If deadline monitoring is used on a signal with an update-bit this defines the timeout for deadline monitoring. \r\n\r\n                                        COM333: If the timeout is omitted or configured to 0 than no timeout monitoring shall take place. In this case ComFirstTimeoutFactor shall be ignored.")]
    System.Nullable<long> ComTimeoutFactor
    {
       // Null or 0 turns deadline monitoring off for the group and makes ComFirstTimeoutFactor
       // irrelevant. Values above 65535 do not fit a 16-bit counter.
       get;
       set;
    }
    
     /// <summary>Bit position of update-bit inside I-PDU.
    ///
    ///                                        If this attribute is omitted then there is no update-bit.
    ///                                        This setting must be consistently on sender and on receiver side.
    /// </summary>
    [Description("Bit position of update-bit inside I-PDU.\r\n\r\n                                        If this attribute is omitted then there is no update-bit.\r\n                                        This setting must be consistently on sender and on receiver side.")]
    System.Nullable<long> ComUpdateBitPosition
    {
       // Null means there is no update bit. The position must match on sender and receiver. With
       // an update bit, ComTimeoutFactor is the monitoring timeout.
       get;
       set;
    }
    
     /// <summary>Reference to the ISignalToIPduMapping that contains a reference to the ISignal (SystemTemplate)  which this ComSignalGroup represents. 
    /// </summary>
    [Description("Reference to the ISignalToIPduMapping that contains a reference to the ISignal (SystemTemplate)  which this ComSignalGroup represents.")]
    string SystemTemplateSignalGroupRef
    {
       // This name differs from SystemTemplateSystemSignalRef in IComSignal, so code that handles
       // both must read each by its own name.
       get;
       set;
    }
    
     /// <summary>COM520: This container contains the configuration parameters of group signals. I.e. signals that are included within a signal group.
    ///
    ///                                        COM521: The shortName is used as the symbolic name of the signal (ComSignalName). This name is also used as the handle name for the signal. This parameter is only stored in the XML file, and must not be used within the implementation.
    /// </summary>
    [Description("COM520: This container contains the configuration parameters of group signals. I.e. signals that are included within a signal group.\r\n\r\n                                        COM521: The shortName is used as the symbolic name of the signal (ComSignalName). This name is also used as the handle name for the signal. This parameter is only stored in the XML file, and must not be used within the implementation.")]
    IContainers<IComGroupSignal> ComGroupSignal
    {
       // Getter only, so group signals are added to the returned collection. Their shortName is
       // the symbolic name, but it is not meant for use inside the implementation.
       get;
    }
   }
}
