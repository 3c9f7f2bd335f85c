using System.ComponentModel;using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container (service node element) defines the basic time bases used on the lowerlayer API of CDD. The period is measured in seconds.
    /// </summary>
   public interface IComTimeBase : IModuleContainer
   {

     /// <summary>The period between successive calls to Com_MainFunctionRouteSignals in seconds. This parameter may be used by the COM generator to transform the values of the signal gateway related timing configuration parameters of the COM module to internal implementation specific counter or tick values. The COM module's internal timing handling is implementation specific. The COM module (generator) might rely on the fact that Com_MainFunctionRouteSignals is scheduled according to the value configured here.
    /// </summary>
    [Description("The period between successive calls to Com_MainFunctionRouteSignals in seconds. This parameter may be used by the COM generator to transform the values of the signal gateway related timing configuration parameters of the COM module to internal implementation specific counter or tick values. The COM module's internal timing handling is implementation specific. The COM module (generator) might rely on the fact that Com_MainFunctionRouteSignals is scheduled according to the value configured here.")]
    double ComGwTimeBase
    {
       // Seconds as a double: a 5 ms call period is 0.005. The generated code may assume
       // Com_MainFunctionRouteSignals runs at exactly this period, so the real schedule has to
       // match.
       get;
       set;
    }
    
     /// <summary>The period between successive calls to Com_MainFunctionRx in seconds. This parameter may be used by the COM generator to transform the values of the reception related timing configuration parameters of the COM module to internal implementation specific counter or tick values. The COM module's internal timing handling is implementation specific. The COM module (generator) may rely on the fact that Com_MainFunctionRx is scheduled according to the value configured here.
    /// </summary>
    [Description("The period between successive calls to Com_MainFunctionRx in seconds. This parameter may be used by the COM generator to transform the values of the reception related timing configuration parameters of the COM module to internal implementation specific counter or tick values. The COM module's internal timing handling is implementation specific. The COM module (generator) may rely on the fact that Com_MainFunctionRx is scheduled according to the value configured here.")]
    double ComRxTimeBase
    {
       // The same rule applies to Com_MainFunctionRx. Reception timing may be turned into ticks
       // from this value, so a period differing from the real call rate throws those timings off.
       // 10 ms is 0.01.
       get;
       set;
    }
    
     /// <summary>The period between successive calls to Com_MainFunctionTx in seconds. This parameter may be used by the COM generator to transform the values of the transmission related timing configuration parameters of the COM module to internal implementation specific counter or tick values. The COM module's internal timing handling is implementation specific. The COM module (generator) may rely on the fact that Com_MainFunctionTx is scheduled according to the value configured here.
    /// </summary>
    [Description("The period between successive calls to Com_MainFunctionTx in seconds. This parameter may be used by the COM generator to transform the values of the transmission related timing configuration parameters of the COM module to internal implementation specific counter or tick values. The COM module's internal timing handling is implementation specific. The COM module (generator) may rely on the fact that Com_MainFunctionTx is scheduled according to the value configured here.")]
    double ComTxTimeBase
    {
       // The same rule applies to Com_MainFunctionTx. Transmission timings such as cycle and
       // repetition periods may be turned into ticks from this value. 20 ms is 0.02.
       get;
       set;
    }
   }
}
