namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// NVM common options container.
    /// </summary>
    public interface INvmCommon : IModuleContainer
    {
        /// <summary>
        /// Gets or sets preprocessor switch to enable some API calls which are related to NVM API configuration classes.
        /// </summary>
        [Description("Preprocessor switch to enable some API calls which are related to NVM API configuration classes.")]
        EnumNvmApiConfigClass NvmApiConfigClass { get; set; }

        /// <summary>
        /// Gets or sets configuration ID regarding the NV memory layout. This configuration ID shall be published as e.g. a SW-C shall have the possibility to write it to NV memory.
        /// </summary>
        [Description("Configuration ID regarding the NV memory layout. This configuration ID shall be published as e.g. a SW-C shall have the possibility to write it to NV memory.")]
        long NvmCompiledConfigId { get; set; }

        /// <summary>
        /// Gets or sets if CRC is configured for at least one NVRAM block, this parameter defines the maximum number of bytes which shall be processed within one cycle of job processing.
        /// </summary>
        [Description("If CRC is configured for at least one NVRAM block, this parameter defines the maximum number of bytes which shall be processed within one cycle of job processing.")]
        long NvmCrcNumOfBytes { get; set; }

        /// <summary>
        /// Gets or sets defines the number of least significant bits which shall be used to address a certain dataset of a NVRAM block within the interface to the memory hardware abstraction.
        ///
        ///                         0..8: Number of bits which are used for dataset or redundant block addressing. 
        ///
        ///                         0: No dataset or redundant NVRAM blocks are configured at all, no selection bits required.
        ///
        ///                         1: In case of redundant NVRAM blocks are configured, but no dataset NVRAM blocks.
        /// </summary>
        [Description(@"Defines the number of least significant bits which shall be used to address a certain dataset of a NVRAM block within the interface to the memory hardware abstraction.

                                0..8: Number of bits which are used for dataset or redundant block addressing. 

                                0: No dataset or redundant NVRAM blocks are configured at all, no selection bits required.

                                1: In case of redundant NVRAM blocks are configured, but no dataset NVRAM blocks.")]
        long NvmDatasetSelectionBits { get; set; }

        /// <summary>
        /// Gets or sets pre-processor switch to enable and disable development error detection.
        ///
        ///                         true:	Development error detection enabled.
        ///                         false:	Development error detection disabled.
        /// </summary>
        [Description(@"Pre-processor switch to enable and disable development error detection.

                                true:	Development error detection enabled.
                                false:	Development error detection disabled.")]
        bool NvmDevErrorDetect { get; set; }

        /// <summary>
        /// Gets or sets preprocessor switch to enable switching memory drivers to fast mode during performing NvM_ReadAll and NvM_WriteAll
        ///
        ///                         true:	Fast mode enabled.
        ///                         false:	Fast mode disabled.
        /// </summary>
        [Description(@"Preprocessor switch to enable switching memory drivers to fast mode during performing NvM_ReadAll and NvM_WriteAll

                                true:	Fast mode enabled.
                                false:	Fast mode disabled.")]
        bool NvmDrvModeSwitch { get; set; }

        /// <summary>
        /// Gets or sets preprocessor switch to enable the dynamic configuration management handling by the NvM_ReadAll request.
        ///
        ///                         true:	Dynamic configuration management handling enabled.
        ///                         false:	Dynamic configuration management handling disabled.
        /// </summary>
        [Description(@"Preprocessor switch to enable the dynamic configuration management handling by the NvM_ReadAll request.

                                true:	Dynamic configuration management handling enabled.
                                false:	Dynamic configuration management handling disabled.")]
        bool NvmDynamicConfiguration { get; set; }

        /// <summary>
        /// Gets or sets preprocessor switch to enable job prioritization handling
        ///
        ///                         true:	Job prioritization handling enabled.
        ///                         false:	Job prioritization handling disabled.
        /// </summary>
        [Description(@"Preprocessor switch to enable job prioritization handling

                                true:	Job prioritization handling enabled.
                                false:	Job prioritization handling disabled.")]
        bool NvmJobPrioritization { get; set; }

        /// <summary>
        /// Gets or sets defines the maximum number of write retries for a NVRAM block with [NVM061]. Regardless of configuration a consistency check (and maybe write retries) are always forced for each block which is processed by the request NvM_WriteAll and NvM_WriteBlock.
        /// </summary>
        [Description("Defines the maximum number of write retries for a NVRAM block with [NVM061]. Regardless of configuration a consistency check (and maybe write retries) are always forced for each block which is processed by the request NvM_WriteAll and NvM_WriteBlock.")]
        long NvmMaxNoOfWriteRetries { get; set; }

        /// <summary>
        /// Gets or sets entry address of the common callback routine which shall be invoked on termination of each asynchronous multi block request
        /// </summary>
        [Description("Entry address of the common callback routine which shall be invoked on termination of each asynchronous multi block request")]
        string NvmMultiBlockCallback { get; set; }

        /// <summary>
        /// Gets or sets preprocessor switch to enable/disable the polling mode in the NVRAM Manager and at the same time disable/enable the callback functions useable by lower layers
        ///
        ///                         true:	Polling mode enabled, callback function usage disabled.
        ///                         false:	Polling mode disabled, callback function usage enabled.
        /// </summary>
        [Description(@"Preprocessor switch to enable/disable the polling mode in the NVRAM Manager and at the same time disable/enable the callback functions useable by lower layers

                                true:	Polling mode enabled, callback function usage disabled.
                                false:	Polling mode disabled, callback function usage enabled.")]
        bool NvmPollingMode { get; set; }

        /// <summary>
        /// Gets or sets preprocessor switch to enable the API NvM_SetRamBlockStatus.
        ///
        ///                         true:	API NvM_SetRamBlockStatus enabled.
        ///                         false:	API NvM_SetRamBlockStatus disabled.
        /// </summary>
        [Description(@"Preprocessor switch to enable the API NvM_SetRamBlockStatus.

                                true:	API NvM_SetRamBlockStatus enabled.
                                false:	API NvM_SetRamBlockStatus disabled.")]
        bool NvmSetRamBlockStatusApi { get; set; }

        /// <summary>
        /// Gets or sets defines the number of queue entries for the immediate priority job queue. If NVM_JOB_PRIORITIZATION is switched OFF this parameter shall be out of scope.
        /// </summary>
        [Description("Defines the number of queue entries for the immediate priority job queue. If NVM_JOB_PRIORITIZATION is switched OFF this parameter shall be out of scope.")]
        long NvmSizeImmediateJobQueue { get; set; }

        /// <summary>
        /// Gets or sets defines the number of queue entries for the standard job queue.
        /// </summary>
        [Description("Defines the number of queue entries for the standard job queue.")]
        long NvmSizeStandardJobQueue { get; set; }

        /// <summary>
        /// Gets or sets pre-processor switch to enable / disable the API to read out the modules version information [NVM285], [NVM286].
        ///
        ///                         true:	Version info API enabled.
        ///                         false:	Version info API disabled.
        /// </summary>
        [Description(@"Pre-processor switch to enable / disable the API to read out the modules version information [NVM285], [NVM286].

                                true:	Version info API enabled.
                                false:	Version info API disabled.")]
        bool NvmVersionInfoApi { get; set; }

        /// <summary>
        /// Gets or sets name of the basic software component to reference callback functions using the RTE.
        /// If this value is not set, it shall be assumed, that the NvM shall not use an RTE interface.
        /// </summary>
        [Description(@"Name of the basic software component to reference callback functions using the RTE.
If this value is not set, it shall be assumed, that the NvM shall not use an RTE interface.")]
        string NvmRteBswCompName { get; set; }

        /// <summary>
        /// Gets or sets this parameter defines the schedule period of NvM_MainFunction.
        ///
        ///                         Unit: [s]
        /// </summary>
        [Description(@"This parameter defines the schedule period of NvM_MainFunction.

                                Unit: [s]")]
        double? NvMMainFunctionPeriod { get; set; }
    }
}
