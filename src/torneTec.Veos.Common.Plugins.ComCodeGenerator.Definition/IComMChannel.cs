using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container represents the configuration of a bus channel (logical ECU).
    /// </summary>
   public interface IComMChannel : IModuleContainer
   {

     /// <summary>Identifies the bus type of the channel.
    /// </summary>
    [Description("Identifies the bus type of the channel.")]
    EnumComMBusType ComMBusType
    {
       get;
       set;
    }
    
     /// <summary>Channel identification number of the corresponding channel.
    /// </summary>
    [Description("Channel identification number of the corresponding channel.")]
    long ComMChannelId
    {
       // This number identifies the channel, so each channel needs its own value. The Description
       // text repeats the summary, so keep both in step.
       get;
       set;
    }
    
     /// <summary>Specifies the period in seconds that the MainFunction has to be triggered with.
    ///
    /// Comment: ComM scheduling shall be at lest as fast as the communication stack and a schedule longer than 100ms makes no sense for communication.
    /// </summary>
    [Description("Specifies the period in seconds that the MainFunction has to be triggered with.\r\n\r\nComment: ComM scheduling shall be at lest as fast as the communication stack and a schedule longer than 100ms makes no sense for communication.")]
    double ComMMainFunctionPeriod
    {
       // The value is in seconds, not milliseconds. The 100 ms bound in the comment is 0.1 here,
       // and a 10 ms schedule is 0.01.
       get;
       set;
    }
    
     /// <summary>ECU is not allowed to change state of the channel to Silent Communication or Full Communication.
    ///
    /// true: Enabled - Not allowed to switch to Silent Communication mode or Full Communication mode 
    /// false: disabled
    ///
    /// This is the default/init value corresponding to a runtime variable that can be cahnged using ComM_LimitChannelToNoComMode().
    /// </summary>
    [Description("ECU is not allowed to change state of the channel to Silent Communication or Full Communication.\r\n\r\ntrue: Enabled - Not allowed to switch to Silent Communication mode or Full Communication mode \r\nfalse: disabled\r\n\r\nThis is the default/init value corresponding to a runtime variable that can be cahnged using ComM_LimitChannelToNoComMode().")]
    bool ComMNoCom
    {
       // This is the channel-level default. IComMGeneral.ComMNoCom holds the ECU-wide setting of
       // the same name. Only the start value is configured here; ComM_LimitChannelToNoComMode()
       // can change it at run time.
       get;
       set;
    }
    
     /// <summary>ECU is not allowed to change state of the channel to Full Communication.
    /// TRUE -  enabled - Not allowed to switch to Full Communication mode
    /// FALSE - disabled (default)
    ///
    /// This parameter is the default/init value of a corresponding runtime variable that can be changed using ComM_LimitChannelToNoComMode(). 
    ///
    /// ComMNmVariant != FULL: ComM_LimitChannelToNoComMode() can be used.
    ///
    /// ComMNmVariant = PASSIVE: ComM_LimitChannelToNoComMode() shall not be used.
    /// </summary>
    [Description("ECU is not allowed to change state of the channel to Full Communication.\r\nTRUE -  enabled - Not allowed to switch to Full Communication mode\r\nFALSE - disabled (default)\r\n\r\nThis parameter is the default/init value of a corresponding runtime variable that can be changed using ComM_LimitChannelToNoComMode(). \r\n\r\nComMNmVariant != FULL: ComM_LimitChannelToNoComMode() can be used.\r\n\r\nComMNmVariant = PASSIVE: ComM_LimitChannelToNoComMode() shall not be used.")]
    bool ComMNoFullCom
    {
       // Whether ComM_LimitChannelToNoComMode() may be used depends on ComMNmVariant in
       // ComMNetworkManagement, so set the two together.
       get;
       set;
    }
    
     /// <summary>Defines if an ECU is not allowed to wake-up the channel.
    /// true: Enabled (not allowed to wake-up))
    /// false: Disabled
    ///
    /// This is the default/init value of a runtime variable that can be changed during runtime using ComM_PreventWakeUp().
    /// </summary>
    [Description("Defines if an ECU is not allowed to wake-up the channel.\r\ntrue: Enabled (not allowed to wake-up))\r\nfalse: Disabled\r\n\r\nThis is the default/init value of a runtime variable that can be changed during runtime using ComM_PreventWakeUp().")]
    bool ComMNoWakeup
    {
       // This is only the start value; ComM_PreventWakeUp() can change the run-time copy.
       get;
       set;
    }
    
     /// <summary>Reference to NVRAM block containing the none volatile data
    /// </summary>
    [Description("Reference to NVRAM block containing the none volatile data")]
    string ComMNvmBlockDescriptor
    {
       // Holds a reference to the NVRAM block as a string, not the block itself.
       get;
       set;
    }
    
     /// <summary>This container contains the configuration parameters of the networkmanagement.
    /// </summary>
    [Description("This container contains the configuration parameters of the networkmanagement.")]
    IComMNetworkManagement ComMNetworkManagement
    {
       // One container per channel. Its settings take effect only if a ComMNmVariant is configured
       // for the channel.
       get;
    }
    
     /// <summary>This container contains a list of identifiers that are needed to refer to a user in the system which is linked to a channel.
    /// </summary>
    [Description("This container contains a list of identifiers that are needed to refer to a user in the system which is linked to a channel.")]
    IContainers<IComMUserPerChannel> ComMUserPerChannel
    {
       // Getter only. Each entry names a ComMUser through a string reference.
       get;
    }
   }
}
