using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container contains the general configuration parameters of the AUTOSAR Communication Manager. Only one instance is allowed per ECU.
    /// </summary>
   public interface IComMGeneral : IModuleContainer
   {

     /// <summary>Switches the Development Error Detection and Notification ON or OFF.
    /// true: Enabled
    /// false: Disabled
    /// </summary>
    [Description("Switches the Development Error Detection and Notification ON or OFF.\r\ntrue: Enabled\r\nfalse: Disabled")]
    bool ComMDevErrorDetect
    {
       get;
       set;
    }
    
     /// <summary>Defines whether a mode inhibition affects the ECU or not.
    ///
    /// Examples: 
    ///
    /// 000: No mode inhibition can be activated 
    ///
    /// 001: Wake up inhibition can be enabled 
    ///
    ///
    /// Forcing into No Communication mode shall be switched on if ComMNmVariant=PASSIVE.
    /// </summary>
    [Description("Defines whether a mode inhibition affects the ECU or not.\r\n\r\nExamples: \r\n\r\n000: No mode inhibition can be activated \r\n\r\n001: Wake up inhibition can be enabled \r\n\r\n\r\nForcing into No Communication mode shall be switched on if ComMNmVariant=PASSIVE.")]
    long ComMEcuGroupClassification
    {
       // The examples are bit patterns, so 000 is stored as 0 and 001 as 1. If a channel uses
       // ComMNmVariant=PASSIVE, forcing into No Communication must be switched on here.
       get;
       set;
    }
    
     /// <summary>true if mode limitation functionality shall be enabled.
    /// true: Enabled
    /// false: Disabled
    /// </summary>
    [Description("true if mode limitation functionality shall be enabled.\r\ntrue: Enabled\r\nfalse: Disabled")]
    bool ComMModeLimitationEnabled
    {
       get;
       set;
    }
    
     /// <summary>The ECU is not allowed to change state of the ECU to Silent Communication or Full Communication.
    ///
    /// true: Enabled (not allowed to switch to Silent Communication mode or Full Communication mode)
    /// false: Disabled
    /// </summary>
    [Description("The ECU is not allowed to change state of the ECU to Silent Communication or Full Communication.\r\n\r\ntrue: Enabled (not allowed to switch to Silent Communication mode or Full Communication mode)\r\nfalse: Disabled")]
    bool ComMNoCom
    {
       // This is the ECU-wide counterpart of IComMChannel.ComMNoCom, which only sets a per-channel
       // default.
       get;
       set;
    }
    
     /// <summary>ComM shall perform a reset after entering No Communication mode because of an active mode limitation to No Communication mode.
    /// true: Enabled
    /// false: Disabled
    /// </summary>
    [Description("ComM shall perform a reset after entering No Communication mode because of an active mode limitation to No Communication mode.\r\ntrue: Enabled\r\nfalse: Disabled")]
    bool ComMResetAfterForcingNoComm
    {
       // Relates to mode limitation. The reset follows only when No Communication was entered
       // because of an active limitation, not for other entries into that mode.
       get;
       set;
    }
    
     /// <summary>Wake up of one channel shall lead to a wake up of all channels if true.
    /// true: Enabled
    /// false: Disabled
    /// </summary>
    [Description("Wake up of one channel shall lead to a wake up of all channels if true.\r\ntrue: Enabled\r\nfalse: Disabled")]
    bool ComMSynchronousWakeUp
    {
       get;
       set;
    }
    
     /// <summary>Minimum time duration in seconds, spent in the Full Communication mode.
    /// </summary>
    [Description("Minimum time duration in seconds, spent in the Full Communication mode.")]
    double ComMTMinFullComModeDuration
    {
       // Seconds as a double: a 5 s minimum is 5.0 and 500 ms is 0.5.
       get;
       set;
    }
    
     /// <summary>Switches the possibility to read the published information with the service ComM_GetPublishedInformation().
    /// true: Enabled
    /// false: Disabled
    /// </summary>
    [Description("Switches the possibility to read the published information with the service ComM_GetPublishedInformation().\r\ntrue: Enabled\r\nfalse: Disabled")]
    bool ComMVersionInfoApi
    {
       get;
       set;
    }
    
     /// <summary>true if wake up inhibition functionality enabled.
    /// true: Enabled
    /// false: Disabled
    /// </summary>
    [Description("true if wake up inhibition functionality enabled.\r\ntrue: Enabled\r\nfalse: Disabled")]
    bool ComMWakeupInhibitionEnabled
    {
       // The 001 example of ComMEcuGroupClassification also concerns wake up inhibition, so keep
       // the two settings consistent.
       get;
       set;
    }
    
     /// <summary>Reference to NVRAM block containing the none volatile data
    /// </summary>
    [Description("Reference to NVRAM block containing the none volatile data")]
    string ComMGlobalNvmBlockDescriptor
    {
       // This is the global block reference; each channel also has its own ComMNvmBlockDescriptor.
       get;
       set;
    }
   }
}
