using System;
using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// Configuration parameters of signals.
    /// </summary>
   public interface IComSignal : IModuleContainer
   {

     /// <summary>This parameter defines the action performed upon reception of an invalid signal.
    ///                                        Relating to signal groups the action in case if one of the included signals is an invalid signal.
    ///                                        If Replace is used the ComSignalInitValue will be used for the replacement.
    /// </summary>
    [Description("This parameter defines the action performed upon reception of an invalid signal.\r\n                                        Relating to signal groups the action in case if one of the included signals is an invalid signal.\r\n                                        If Replace is used the ComSignalInitValue will be used for the replacement.")]
    System.Nullable<EnumComDataInvalidAction> ComDataInvalidAction
    {
       // Null means no action is configured. With Replace, the replacement comes from
       // ComSignalInitValue, so that value must fit this signal's type and size. The Description
       // text repeats the summary, so keep both in step.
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
       // Null and None behave the same: no replacement takes place. Replace uses
       // ComSignalInitValue, so a null init value means the default of 0 is written.
       get;
       set;
    }
    
     /// <summary>Defines the endianness of the signal's network representation.
    /// </summary>
    [Description("Defines the endianness of the signal's network representation.")]
    EnumComSignalEndianess ComSignalEndianess
    {
       // Read this together with ComBitPosition, since the byte order decides which bytes a
       // multi-byte signal covers in the I-PDU.
       get;
       set;
    }
    
     /// <summary>The AUTOSAR type of the signal. Whether or not the signal is signed or unsigned can be found by examining the value of this attribute.
    ///                                        This type could also be used to reserved appropriate storage in AUTOSAR COM.
    /// </summary>
    [Description("The AUTOSAR type of the signal. Whether or not the signal is signed or unsigned can be found by examining the value of this attribute.\r\n                                        This type could also be used to reserved appropriate storage in AUTOSAR COM.")]
    EnumComSignalType ComSignalType
    {
       // Signedness comes from this type, not from a separate flag. ComSignalLength is only read
       // when this type is UINT8[n].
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
       // Null means not configured. PENDING never triggers a send, whatever the transmission mode.
       // The other values trigger only if the I-PDU's transmission mode allows it.
       get;
       set;
    }
    
     /// <summary>Only valid on sender side: Name of Com_CbkTxErr callback function to be called.
    ///                                        If this parameter is omitted no error notification shall take place.
    /// </summary>
    [Description("Only valid on sender side: Name of Com_CbkTxErr callback function to be called.\r\n                                        If this parameter is omitted no error notification shall take place.")]
    string ComErrorNotification
    {
       // Only read for a sending signal. Null means no error callback. The string is the name of a
       // function to be called, so it must name a function that exists.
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
       // Takes effect only when ComDataInvalidAction is Notify; with any other action it has no
       // effect.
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
       // One name serves both directions: it is called as Com_CbkTxAck when sending and as
       // Com_CbkRxAck when receiving. Null means no notification.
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
    
     /// <summary>Starting position within the I-PDU. This parameter refers to the position in the I-PDU and not in the shadow buffer.
    /// </summary>
    [Description("Starting position within the I-PDU. This parameter refers to the position in the I-PDU and not in the shadow buffer.")]
    long ComBitPosition
    {
       // Counted in the I-PDU, not in the shadow buffer. An 8-bit signal at position 16 takes bits
       // 16 to 23. It must not overlap another signal or ComUpdateBitPosition.
       get;
       set;
    }
    
     /// <summary>Size in bits.
    /// </summary>
    [Description("Size in bits.")]
    long ComBitSize
    {
       // In bits, not bytes: a UINT8[4] signal is 32 here. Only the lower ComBitSize bits of
       // ComSignalInitValue are used.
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
       // Ignored when ComTimeoutFactor is null or 0. If the counter is 16-bit, values above 65535
       // do not fit, even though the type is long.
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
       // Non-nullable, unlike the timeout factors, so every signal carries an ID. The shadow
       // signal calls select a signal by this value, so two signals must not share it.
       get;
       set;
    }
    
     /// <summary>COM391: On receiver side:
    ///                                         When this value is received it is recognized as the invalid value and the appropriate invalid action (as specified by ComDataInvalidAction) is performed.
    ///
    ///                                        COM501: On sender side:
    ///                                        This configures the data invalid value that is used by a call to Com_InvalidateSignal.
    /// </summary>
    [Description("COM391: On receiver side:\r\n                                         When this value is received it is recognized as the invalid value and the appropriate invalid action (as specified by ComDataInvalidAction) is performed.\r\n\r\n                                        COM501: On sender side:\r\n                                        This configures the data invalid value that is used by a call to Com_InvalidateSignal.")]
    System.Nullable<long> ComSignalDataInvalidValue
    {
       // Null means no invalid value is configured. The same number is matched on reception and
       // written by Com_InvalidateSignal when sending.
       get;
       set;
    }
    
     /// <summary>COM170: Initial value for this signal. The default value is 0.
    ///                                        The lower n-bits of the configured Integer shall be used as init-value for an n-bit sized signal type.
    ///
    ///                                        COM483: If the signal is of type UINT[n], the Integer's least significant byte shall be assigned to the byte array’s last byte. The second-least significant byte shall be assigned to the byte array’s last but one byte, and so on.
    /// </summary>
    [Description("COM170: Initial value for this signal. The default value is 0.\r\n                                        The lower n-bits of the configured Integer shall be used as init-value for an n-bit sized signal type.\r\n\r\n                                        COM483: If the signal is of type UINT[n], the Integer's least significant byte shall be assigned to the byte array’s last byte. The second-least significant byte shall be assigned to the byte array’s last but one byte, and so on.")]
    System.Nullable<long> ComSignalInitValue
    {
       // Null means the default of 0. Only the lower n bits count: 0x1FF on an 8-bit signal gives
       // 0xFF. For UINT8[2], 0x0102 puts 0x02 in the last byte and 0x01 in the first.
       get;
       set;
    }
    
     /// <summary>The ComSignalLength specifies the n (in Bytes: 1..8) of the type UINT8[n]. For other types it will be ignored.
    /// </summary>
    [Description("The ComSignalLength specifies the n (in Bytes: 1..8) of the type UINT8[n]. For other types it will be ignored.")]
    System.Nullable<long> ComSignalLength
    {
       // The valid range is 1 to 8 bytes, so at most 64 bits; the type does not enforce this
       // range. The value is ignored for types other than UINT8[n].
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
       // Null or 0 turns deadline monitoring off and makes ComFirstTimeoutFactor irrelevant. With
       // an update bit, this is the timeout used. Values above 65535 do not fit a 16-bit counter.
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
       // Null means there is no update bit. Sender and receiver must use the same position, so
       // change both ends together.
       get;
       set;
    }
    
     /// <summary>Reference to the ISignalToIPduMapping that contains a reference to the ISignal (System Template) which this ComSignal (or ComGroupSignal) represents. 
    /// </summary>
    [Description("Reference to the ISignalToIPduMapping that contains a reference to the ISignal (System Template) which this ComSignal (or ComGroupSignal) represents.")]
    string SystemTemplateSystemSignalRef
    {
       // A string reference into the System Template. Renaming the mapping there leaves this
       // reference pointing at nothing.
       get;
       set;
    }
    
     /// <summary>This container contains the configuration parameters of COM Filters.
    ///
    ///                                        Note: On sender side the container is used to specify the transmission mode conditions.
    /// </summary>
    [Description("This container contains the configuration parameters of COM Filters.\r\n\r\n                                        Note: On sender side the container is used to specify the transmission mode conditions.")]
    IContainers<IComFilter> ComFilter
    {
       // Getter only, so filters are added to the returned collection. On the sending side, the
       // filter result selects between ComTxModeTrue and ComTxModeFalse.
       get;
    }
   }
}
