using System;
using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container defines the transmission I-PDU specific configuration.
    /// </summary>
   public interface IComTxIPdu : IModuleContainer
   {

     /// <summary>COM181: Minimum delay between successive transmissions of this I-PDU, independent of the transmission mode.
    ///                                                There is only one minimum delay time parameter for the I-PDU. This minimum delay time does not change with mode changes. Neither is the timer reset. This means that mode changes are not allowed to violate the minimum delay time. It is not possible to monitor the minumum delay time for I-PDUs that are requested using the Com_TriggerTransmit API.
    ///
    ///                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.
    ///
    ///
    ///                                                COM471: No minimum delay time monitoring shall take place, if ComTxIPduMinimumDelayTimeFactor is omitted or configured to 0.
    /// </summary>
    [Description("COM181: Minimum delay between successive transmissions of this I-PDU, independent of the transmission mode.\r\n                                                There is only one minimum delay time parameter for the I-PDU. This minimum delay time does not change with mode changes. Neither is the timer reset. This means that mode changes are not allowed to violate the minimum delay time. It is not possible to monitor the minumum delay time for I-PDUs that are requested using the Com_TriggerTransmit API.\r\n\r\n                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.\r\n\r\n\r\n                                                COM471: No minimum delay time monitoring shall take place, if ComTxIPduMinimumDelayTimeFactor is omitted or configured to 0.")]
    System.Nullable<long> ComTxIPduMinimumDelayTimeFactor
    {
       // Null or 0 disables the minimum delay. Mode changes do not reset this timer. It is not
       // monitored for I-PDUs requested through Com_TriggerTransmit. A 16-bit counter holds at
       // most 65535.
       get;
       set;
    }
    
     /// <summary>AUTOSAR COM fills not used areas of an I-PDU with this bit-pattern. This attribute is mandatory to avoid undefined behaviour. This byte-pattern will be repeated throughout the I-PDU.
    /// </summary>
    [Description("AUTOSAR COM fills not used areas of an I-PDU with this bit-pattern. This attribute is mandatory to avoid undefined behaviour. This byte-pattern will be repeated throughout the I-PDU.")]
    long ComTxIPduUnusedAreasDefault
    {
       // Non-nullable, because an unset pattern would leave unused areas undefined. One byte is
       // repeated, so 0xFF sets every unused bit to 1 and 0x00 sets it to 0.
       get;
       set;
    }
    
     /// <summary>This container contains the configuration parameters of COM transmission modes in the case the ComFilter evaluates to false.
    /// </summary>
    [Description("This container contains the configuration parameters of COM transmission modes in the case the ComFilter evaluates to false.")]
    IContainers<IComTxModeFalse> ComTxModeFalse
    {
       // Used when ComFilter evaluates to false. Each entry wraps an IComTxMode.
       get;
    }
    
     /// <summary>This container contains the configuration parameters of COM transmission modes in the case the ComFilter evaluates to true.
    /// </summary>
    [Description("This container contains the configuration parameters of COM transmission modes in the case the ComFilter evaluates to true.")]
    IContainers<IComTxModeTrue> ComTxModeTrue
    {
       // Used when ComFilter evaluates to true. Each entry wraps an IComTxMode1, a separate
       // interface with the same members as IComTxMode.
       get;
    }
   }
}
