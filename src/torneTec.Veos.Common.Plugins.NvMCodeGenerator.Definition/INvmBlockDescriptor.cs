namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// NVM block descriptor container.
    /// </summary>
    public interface INvmBlockDescriptor : IModuleContainer
    {
        /// <summary>
        /// Gets or sets defines CRC data width for the NVRAM block. Default: NVM_CRC16, i.e. CRC16 will be used  if NVM_BLOCK_USE_CRC==TRUE
        /// </summary>
        [Description("Defines CRC data width for the NVRAM block. Default: NVM_CRC16, i.e. CRC16 will be used  if NVM_BLOCK_USE_CRC==TRUE")]
        EnumNvmBlockCRCType NvmBlockCRCType { get; set; }

        /// <summary>
        /// Gets or sets defines the job priority for a NVRAM block (0 = Immediate priority).
        /// </summary>
        [Description("Defines the job priority for a NVRAM block (0 = Immediate priority).")]
        long NvmBlockJobPriority { get; set; }

        /// <summary>
        /// Gets or sets defines the block management type for the NVRAM block.[NVM137]
        /// </summary>
        [Description("Defines the block management type for the NVRAM block.[NVM137]")]
        EnumNvmBlockManagementType NvmBlockManagementType { get; set; }

        /// <summary>
        /// Gets or sets defines CRC usage for the NVRAM block, i.e. memory space for CRC is reserved in RAM and NV memory. 
        ///
        ///                         true:     	CRC will be used for this NVRAM block.
        ///                         false:     	CRC will not be used for this NVRAM block.
        /// </summary>
        [Description(@"Defines CRC usage for the NVRAM block, i.e. memory space for CRC is reserved in RAM and NV memory. 

                                true:     	CRC will be used for this NVRAM block.
                                false:     	CRC will not be used for this NVRAM block.")]
        bool NvmBlockUseCrc { get; set; }

        /// <summary>
        /// Gets or sets defines an initial write protection of the NV block
        ///
        ///                         true:	Initial block write protection is enabled.
        ///                         false:	Initial block write protection is disabled.
        /// </summary>
        [Description(@"Defines an initial write protection of the NV block

                                true:	Initial block write protection is enabled.
                                false:	Initial block write protection is disabled.")]
        bool NvmBlockWriteProt { get; set; }

        /// <summary>
        /// Gets or sets defines CRC (re)calculation for the permanent RAM block 
        ///
        ///                         true:	CRC will be (re)calculated for this permanent RAM block.
        ///                         false: 	CRC will not be (re)calculated for this permanent RAM block.
        /// </summary>
        [Description(@"Defines CRC (re)calculation for the permanent RAM block 

                                true:	CRC will be (re)calculated for this permanent RAM block.
                                false: 	CRC will not be (re)calculated for this permanent RAM block.")]
        bool NvmCalcRamBlockCrc { get; set; }

        /// <summary>
        /// Gets or sets entry address of a block specific callback routine which shall be called if no ROM data is available for initialization of the NVRAM block.
        ///
        ///                         If a NULL pointer is configured, no specific callback routine shall be called for initialization of the NVRAM block with default data.
        /// </summary>
        [Description(@"Entry address of a block specific callback routine which shall be called if no ROM data is available for initialization of the NVRAM block.

                                If a NULL pointer is configured, no specific callback routine shall be called for initialization of the NVRAM block with default data.")]
        string NvmInitBlockCallback { get; set; }

        /// <summary>
        /// Gets or sets entry address of a block specific callback routine which shall be called when the NvM job is completed.
        /// </summary>
        [Description("Entry address of a block specific callback routine which shall be called when the NvM job is completed.")]
        string NvmJobFinishedCallback { get; set; }

        /// <summary>
        /// Gets or sets configuration parameter to perform the link between the NVM_NVRAM_BLOCK_IDENTIFIER used by the SW-Cs and the FEE_BLOCK_NUMBER expected by the memory abstraction modules. The parameter relates directly to the FEE_BLOCK_NUMBER or EA_BLOCK_NUMBER with all configured NVM_DATASET_SELECTION_BITS set to zero (ref. to chapter 7.1.2.1).
        ///
        ///                         Calculation Formula:
        ///                         value = TargetBlockReference.[Ea/Fee]BlockConfiguration.[Ea/Fee]BlockNumber
        /// </summary>
        [Description(@"Configuration parameter to perform the link between the NVM_NVRAM_BLOCK_IDENTIFIER used by the SW-Cs and the FEE_BLOCK_NUMBER expected by the memory abstraction modules. The parameter relates directly to the FEE_BLOCK_NUMBER or EA_BLOCK_NUMBER with all configured NVM_DATASET_SELECTION_BITS set to zero (ref. to chapter 7.1.2.1).

                                Calculation Formula:
                                value = TargetBlockReference.[Ea/Fee]BlockConfiguration.[Ea/Fee]BlockNumber")]
        long NvmNvBlockBaseNumber { get; set; }

        /// <summary>
        /// Gets or sets defines the NV block data length in bytes
        /// </summary>
        [Description("Defines the NV block data length in bytes")]
        long NvmNvBlockLength { get; set; }

        /// <summary>
        /// Gets or sets defines the number of multiple NV blocks in a contiguous area according to the given block management type.
        ///
        ///                         1-255	For NVRAM blocks to be configured of block management type NVM_BLOCK_DATASET. The actual range is limited according to NVM148.
        ///
        ///                         1	For NVRAM blocks to be configured of block management type NVM_BLOCK_NATIVE
        ///
        ///                         2	For NVRAM blocks to be configured of block management type NVM_BLOCK_REDUNDANT
        /// </summary>
        [Description(@"Defines the number of multiple NV blocks in a contiguous area according to the given block management type.

                                1-255	For NVRAM blocks to be configured of block management type NVM_BLOCK_DATASET. The actual range is limited according to NVM148.

                                1	For NVRAM blocks to be configured of block management type NVM_BLOCK_NATIVE

                                2	For NVRAM blocks to be configured of block management type NVM_BLOCK_REDUNDANT")]
        long NvmNvBlockNum { get; set; }

        /// <summary>
        /// Gets or sets identification of a NVRAM block via a unique block identifier.
        ///
        ///                         Implementation Type: NvM_BlockIdType.
        ///
        ///                         min = 0
        ///                         max = 2^(16- NVM_DATASET_SELECTION_BITS)-1
        ///
        ///                         Reserved NVRAM block IDs:
        ///                         0 -> to derive multi block request results via NvM_GetErrorStatus
        ///                         1 -> redundant NVRAM block which holds the configuration ID
        /// </summary>
        [Description(@"Identification of a NVRAM block via a unique block identifier.

                                Implementation Type: NvM_BlockIdType.

                                min = 0
                                max = 2^(16- NVM_DATASET_SELECTION_BITS)-1

                                Reserved NVRAM block IDs:
                                0 -> to derive multi block request results via NvM_GetErrorStatus
                                1 -> redundant NVRAM block which holds the configuration ID")]
        long NvmNvramBlockIdentifier { get; set; }

        /// <summary>
        /// Gets or sets defines the NVRAM device ID where the NVRAM block is located.
        ///
        ///                         Calculation Formula:
        ///                         value = TargetBlockReference.[Ea/Fee]BlockConfiguration.[Ea/Fee]DeviceIndex
        /// </summary>
        [Description(@"Defines the NVRAM device ID where the NVRAM block is located.

                                Calculation Formula:
                                value = TargetBlockReference.[Ea/Fee]BlockConfiguration.[Ea/Fee]DeviceIndex")]
        long NvmNvramDeviceId { get; set; }

        /// <summary>
        /// Gets or sets defines the start address of the RAM block data.
        ///
        ///                         If a NULL pointer is configured, no permanent RAM data block is available for the selected block management type.
        /// </summary>
        [Description(@"Defines the start address of the RAM block data.

                                If a NULL pointer is configured, no permanent RAM data block is available for the selected block management type.")]
        string NvmRamBlockDataAddress { get; set; }

        /// <summary>
        /// Gets or sets defines whether a NVRAM block shall be treated resistant to configuration changes or not. If there is no default data available at configuration time then the application shall be responsible for providing the default initialization data. In this case the application has to use NvM_GetErrorStatus()to be able to distinguish between first initialization and corrupted data.
        ///
        ///                         true: 	NVRAM block is resistant to changed software.
        ///                         false: 	NVRAM block is not resistant to changed software.
        /// </summary>
        [Description(@"Defines whether a NVRAM block shall be treated resistant to configuration changes or not. If there is no default data available at configuration time then the application shall be responsible for providing the default initialization data. In this case the application has to use NvM_GetErrorStatus()to be able to distinguish between first initialization and corrupted data.

                                true: 	NVRAM block is resistant to changed software.
                                false: 	NVRAM block is not resistant to changed software.")]
        bool NvmResistantToChangedSw { get; set; }

        /// <summary>
        /// Gets or sets defines the start address of the ROM block data.
        ///
        ///                         If a NULL pointer is configured, no ROM block is available for the selected block management type.
        /// </summary>
        [Description(@"Defines the start address of the ROM block data.

                                If a NULL pointer is configured, no ROM block is available for the selected block management type.")]
        string NvmRomBlockDataAddress { get; set; }

        /// <summary>
        /// Gets or sets defines the number of multiple ROM blocks in a contiguous area according to the given block management type.
        ///
        ///                         0-255	For NVRAM blocks to be configured of block management type NVM_BLOCK_DATASET. The actual range is limited according to NVM148.
        ///
        ///                         0-1	For NVRAM blocks to be configured of block management type NVM_BLOCK_NATIVE
        ///
        ///                         0-1	For NVRAM blocks to be configured of block management type NVM_BLOCK_REDUNDANT
        /// </summary>
        [Description(@"Defines the number of multiple ROM blocks in a contiguous area according to the given block management type.

                                0-255	For NVRAM blocks to be configured of block management type NVM_BLOCK_DATASET. The actual range is limited according to NVM148.

                                0-1	For NVRAM blocks to be configured of block management type NVM_BLOCK_NATIVE

                                0-1	For NVRAM blocks to be configured of block management type NVM_BLOCK_REDUNDANT")]
        long NvmRomBlockNum { get; set; }

        /// <summary>
        /// Gets or sets nVM117: Defines whether a NVRAM block shall be processed during NvM_ReadAll or not. This configuration parameter has only influence on those NVRAM blocks which are configured to have a permanent RAM block.
        ///
        ///                         NVM245: Blocks of management type NVM_BLOCK_DATASET shall not be loaded automatically upon start-up. Thus the selection of blocks, which belong to block management type NVM_BLOCK_DATASET, shall not be possible for the service NvM_ReadAll.
        ///
        ///                         true:	NVRAM block shall be processed by NvM_ReadAll
        ///                         false:	NVRAM block shall not be processed by NvM_ReadAll
        /// </summary>
        [Description(@"NVM117: Defines whether a NVRAM block shall be processed during NvM_ReadAll or not. This configuration parameter has only influence on those NVRAM blocks which are configured to have a permanent RAM block.

                                NVM245: Blocks of management type NVM_BLOCK_DATASET shall not be loaded automatically upon start-up. Thus the selection of blocks, which belong to block management type NVM_BLOCK_DATASET, shall not be possible for the service NvM_ReadAll.

                                true:	NVRAM block shall be processed by NvM_ReadAll
                                false:	NVRAM block shall not be processed by NvM_ReadAll")]
        bool NvmSelectBlockForReadall { get; set; }

        /// <summary>
        /// Gets or sets entry address of the block specific callback routine which shall be invoked on termination of each asynchronous single block request [NVM113].
        /// </summary>
        [Description("Entry address of the block specific callback routine which shall be invoked on termination of each asynchronous single block request [NVM113].")]
        string NvmSingleBlockCallback { get; set; }

        /// <summary>
        /// Gets or sets defines write protection after first write. The NVRAM manager sets the write protection bit after the NV block was written the first time. This means that some of the NV blocks in the NVRAM should never be erased nor be replaced with the default ROM data after first initialization. [NVM276].
        ///
        ///                         true: 	Defines write protection after first write is enabled.
        ///                         false: 	Defines write protection after first write is disabled.
        /// </summary>
        [Description(@"Defines write protection after first write. The NVRAM manager sets the write protection bit after the NV block was written the first time. This means that some of the NV blocks in the NVRAM should never be erased nor be replaced with the default ROM data after first initialization. [NVM276].

                                true: 	Defines write protection after first write is enabled.
                                false: 	Defines write protection after first write is disabled.")]
        bool NvmWriteBlockOnce { get; set; }

        /// <summary>
        /// Selects the Ea or Fee block that backs this NVRAM block. NvmNvBlockBaseNumber and
        /// NvmNvramDeviceId are documented as derived from the block referenced here. For example,
        /// if the referenced block has block number 8, the base number is also 8, and the device id
        /// is that same block's device index. The base number docs relate it to the Ea/Fee block
        /// number with the dataset selection bits at zero, so this reference and
        /// NvmCommon.NvmDatasetSelectionBits have to agree. There is no setter, so the target is
        /// changed through the members of the returned container rather than by swapping in a new
        /// one.
        /// </summary>
        [Description("")]
        INvmTargetBlockReference NvmTargetBlockReference { get; }
    }
}
