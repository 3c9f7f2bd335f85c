using System;
using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container contains the configuration parameters of COM transmission modes.
    /// </summary>
   public interface IComTxMode : IModuleContainer
   {

     /// <summary>The available transmission modes described in [18] shall be extended by the additional mode None.
    ///
    ///                                                                The transmission mode None shall not have any further sub-attributes in the ComTxMode object.
    /// </summary>
    [Description("The available transmission modes described in [18] shall be extended by the additional mode None.\r\n\r\n                                                                The transmission mode None shall not have any further sub-attributes in the ComTxMode object.")]
    EnumComTxModeMode ComTxModeMode
    {
       // For None, leave the repetition and factor values null, since None takes no
       // sub-attributes. IComTxMode1 has identical members, so change both together.
       get;
       set;
    }
    
     /// <summary>Defines the number of repetitions for the Direct/N-Times transmission mode and the event driven part of Mixed transmission mode.
    /// </summary>
    [Description("Defines the number of repetitions for the Direct/N-Times transmission mode and the event driven part of Mixed transmission mode.")]
    System.Nullable<long> ComTxModeNumberOfRepetitions
    {
       // Read only for Direct/N-Times and for the event-driven part of Mixed. Leave it null for
       // other modes.
       get;
       set;
    }
    
     /// <summary>Period of the repetition of the n transmission for the Direct/NTimes transmission mode and the event driven part of the Mixed transmission mode.
    ///
    ///                                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.
    /// </summary>
    [Description("Period of the repetition of the n transmission for the Direct/NTimes transmission mode and the event driven part of the Mixed transmission mode.\r\n\r\n                                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.")]
    System.Nullable<long> ComTxModeRepetitionPeriodFactor
    {
       // Sets the spacing between the repeated sends counted by ComTxModeNumberOfRepetitions and
       // is only meaningful with that value. A 16-bit counter caps it at 65535.
       get;
       set;
    }
    
     /// <summary>Time until first transmission of this I-PDU.
    ///
    ///                                                                ComTxModeTimeOffsetFactor defines the time between Com_IpduGroupStart and the first transmission of the cyclic part of this transmission request for this I-PDU.
    ///
    ///                                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.
    /// </summary>
    [Description("Time until first transmission of this I-PDU.\r\n\r\n                                                                ComTxModeTimeOffsetFactor defines the time between Com_IpduGroupStart and the first transmission of the cyclic part of this transmission request for this I-PDU.\r\n\r\n                                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.")]
    System.Nullable<long> ComTxModeTimeOffsetFactor
    {
       // Counts from Com_IpduGroupStart to the first cyclic send, so it matters only for modes
       // with a cyclic part. A 16-bit counter caps it at 65535.
       get;
       set;
    }
    
     /// <summary>Period of the repetition of cyclic transmissions.
    ///                                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.
    /// </summary>
    [Description("Period of the repetition of cyclic transmissions.\r\n                                                                Depending on the implementation, this timeout may be implemented as a 32-bit or a 16-bit counter.")]
    System.Nullable<long> ComTxModeTimePeriodFactor
    {
       // Sets the cycle length of the cyclic part. It does not apply to Direct/N-Times. A 16-bit
       // counter caps it at 65535.
       get;
       set;
    }
   }
}
