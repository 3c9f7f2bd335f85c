using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
     /// <summary>
     /// This container (service node element) defines an interface for the configuration of all I-PDU groups. Only one instance is allowed per ECU.
    /// </summary>
   public interface IComIPduGroup : IModuleContainer
   {

     /// <summary>The numerical value used as the ID of this I-PDU Group .
    ///
    ///                                        The ComIPduGroupHandleId is required by the API calls to start and stop I-PDU Groups.
    ///
    ///                                        For the rational for the range see COM187.
    /// </summary>
    [Description("The numerical value used as the ID of this I-PDU Group .\r\n\r\n                                        The ComIPduGroupHandleId is required by the API calls to start and stop I-PDU Groups.\r\n\r\n                                        For the rational for the range see COM187.")]
    long ComIPduGroupHandleId
    {
       // COM187 sets the range; a long alone does not enforce it. The start and stop calls select
       // a group by this value, so it has to tell groups apart. The Description text repeats the
       // summary, so keep the two in step.
       get;
       set;
    }
    
     /// <summary>References to all I-PDU groups including this I-PDU group. If this reference is omitted, this I-PDU group is not included in another I-PDU group.
    /// </summary>
    [Description("References to all I-PDU groups including this I-PDU group. If this reference is omitted, this I-PDU group is not included in another I-PDU group.")]
    IParameters<string> ComIPduGroupGroupRef
    {
       // Getter only, so references are added to the returned collection rather than assigned. An
       // empty collection means this group belongs to no other group.
       get;
    }
   }
}
