namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the implementation specific configuration of extended data records.
    /// </summary>
    public interface IDemExtendedDataClass : IModuleContainer
    {
        /// <summary>
        /// This reference contains the link to a ExtendedDataClassRecord.
        /// </summary>
        [Description("This reference contains the link to a ExtendedDataClassRecord.")]
        IParameters<string> DemExtendedDataClassRef
        {
            // Each string names one extended data record from
            // IDemGeneral.DemExtendedDataRecordClass. Several entries combine records into one
            // class.
            get;
        }
    }
}
