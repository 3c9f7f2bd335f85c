namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the implementation specific configuration of extended data records.
    /// </summary>
    public interface IDemExtendedDataRecordClass : IModuleContainer
    {
        #region parameters

        /// <summary>
        /// Defines the size of the extended Data Record in Bytes.
        /// </summary>
        [Description("Defines the size of the extended Data Record in Bytes.")]
        long DemExtendedDataRecordDataSize
        {
            // Byte count of one record. The interface places no bound on it, so whoever writes or
            // reads it must check the range.
            get;
            set;
        }

        /// <summary>
        /// This configuration parameter specifies an unique identifier for an ExtendedDataRecord. One or more ExtendedDataRecords can be assigned to one DTC.
        /// 
        /// max = 253 because 0xFF and 0xFE are resereved by ISO
        /// </summary>
        [Description(@"This configuration parameter specifies an unique identifier for an ExtendedDataRecord. One or more ExtendedDataRecords can be assigned to one DTC.

                                        max = 253 because 0xFF and 0xFE are resereved by ISO")]
        long DemExtendedDataRecordNumber
        {
            // Valid numbers stop at 253 (0xFD), since 0xFE and 0xFF are reserved. A long setter
            // cannot enforce that, so the value has to be checked by whoever writes it.
            get;
            set;
        }

        /// <summary>
        /// The presence of this container indicates that the DEM has access to an GetExtendedDataRecord callback, which the DEM will call to obtain an extended data record.
        /// In case there is a DemCallbackGetExtDataRecordFnc, this parameter contains the name of the function that the DEM will call.
        /// In case there is no DemCallbackGetExtDataRecordFnc, the DEM will have an R-Port requiring tthe interface CallbackGetExtendedDataRecord whose name is the name of this container
        /// </summary>
        [Description(@"The presence of this container indicates that the DEM has access to an GetExtendedDataRecord callback, which the DEM will call to obtain an extended data record.
                                        In case there is a DemCallbackGetExtDataRecordFnc, this parameter contains the name of the function that the DEM will call.
                                        In case there is no DemCallbackGetExtDataRecordFnc, the DEM will have an R-Port requiring tthe interface CallbackGetExtendedDataRecord whose name is the name of this container")]
        IDemCallbackGetExtDataRecord DemCallbackGetExtDataRecord
        {
            // Get-only. Its presence selects the callback route: the named function when
            // DemCallbackGetExtDataRecordFnc is given, otherwise an R-Port named after this
            // container.
            get;
        }
        #endregion
    }
}
