/*
 * Wraps an INvM configuration as the code generator's module view. The constructor turns each
 * block descriptor, in order, into an NvmBlockDescriptorConfiguration and hands it the blocks
 * built so far, so its DataBlockIndex is the sum of their effective lengths. Validate first runs
 * the module-wide checks on the common settings and across all blocks, then each block's own
 * checks. Every failed rule submits a builder message and clears the result, but checking
 * continues, so one run reports every problem found. CommonConfigurationData reads through to the
 * wrapped configuration on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.ModuleView
{
    internal class NvmConfigurationData : INvMConfigData
    {
        private readonly INvM nvmConfig;

        public bool HasRuntimeEnvironmentInterface
        {
            // NvmCodeGenerator emits the RTE compile unit only when this is true, that is, when
            // the RTE component name has at least one non-whitespace character.
            get { return !String.IsNullOrWhiteSpace(this.CommonConfigurationData.NvmRteBswCompName); }
        }

        public INvmCommon CommonConfigurationData
        {
            get { return this.nvmConfig.NvmCommon; }
        }

        /// <summary>
        /// Kept in descriptor order; both DataBlockIndex and the generator's variable offsets are
        /// running sums along this order, so reordering shifts every later block.
        /// </summary>
        public IEnumerable<INvMBlockConfiguration> MemoryBlocks
        {
            get;
            private set;
        }

        public NvmConfigurationData(INvM configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            this.nvmConfig = configuration;

            IList<INvMBlockConfiguration> blocksConfig = new List<INvMBlockConfiguration>();

            foreach (INvmBlockDescriptor blockDescriptor in configuration.NvmBlockDescriptor)
            {
                var blockConfig = new NvmBlockDescriptorConfiguration(blockDescriptor);

                // Called before Add so a block's own length is excluded from its offset. Example:
                // native length 4, redundant length 4 (effective 8), native length 6 give indices
                // 0, 4 and 12.
                blockConfig.UpdateMemoryOffset(blocksConfig);

                blocksConfig.Add(blockConfig);
            }

            // Filled only here, so later calls see the blocks fixed at construction.
            this.MemoryBlocks = blocksConfig;
        }

        public bool Validate()
        {
            // Module-wide rules run first, so their messages are submitted before any per-block
            // message.
            bool result = this.ValidateInternal();

            foreach (var item in this.MemoryBlocks)
            {
                bool newResult = item.Validate();
                // item.Validate() is called before the combine, so every block is checked and
                // reports its messages even after an earlier failure; once false, result stays
                // false.
                result = result ? newResult : result;
            }

            return result;
        }

        internal static bool IsValidCIdentifier(String identifier)
        {
            // Delegates to IsStringCIdentifier, which is a different helper from the IsCIdentifier
            // used by the checks below.
            return CodeGenerationUtilities.IsStringCIdentifier(identifier);
        }

        private bool ValidateInternal()
        {
            bool result = true;

            // Validation Rule: NVM_SIZE_STANDARD_JOB_QUEUE
            // - This parameter shall be equal to or greater than 0.
            if (this.CommonConfigurationData.NvmSizeStandardJobQueue < 0)
            {
                // Only negative values fail; zero is accepted.
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.NegativeValueInConfigurationMessage("NvmSizeStandardJobQueue").Submit();
                result = false;
            }

            // Validation Rule: NVM_SIZE_IMMEDIATE_JOB_QUEUE
            // - This parameter shall be equal to or greater than 0.
            if (this.CommonConfigurationData.NvmSizeImmediateJobQueue < 0)
            {
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.NegativeValueInConfigurationMessage("NvmSizeImmediateJobQueue").Submit();
                result = false;
            }

            // Validation Rule: NVM_MULTI_BLOCK_CALLBACK
            // - NvmMultiBlockCallback: This parameter shall be a valid C-Identifier.
            if (!String.IsNullOrEmpty(this.CommonConfigurationData.NvmMultiBlockCallback) &&
                !CodeGenerationUtilities.IsCIdentifier(this.CommonConfigurationData.NvmMultiBlockCallback))
            {
                // A null or empty callback name is not checked at all; only a set name must be a C
                // identifier.
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidCIdentifierInConfigurationMessage("NvmMultiBlockCallback").Submit();
                result = false;
            }

            // Validation Rule: NVM_RTE_BSW_COMP_NAME
            // - NvmRteBswCompName: This parameter shall be a valid C-Identifier.
            if (!String.IsNullOrEmpty(this.CommonConfigurationData.NvmRteBswCompName) &&
                !CodeGenerationUtilities.IsCIdentifier(this.CommonConfigurationData.NvmRteBswCompName))
            {
                // Same rule as the callback: an empty name passes, and
                // HasRuntimeEnvironmentInterface is then false.
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidCIdentifierInConfigurationMessage("NvmRteBswCompName").Submit();
                result = false;
            }

            // Validation Rule: NVM_MAX_NUM_OF_WRITE_RETRIES
            // - This parameter shall be equal to or greater than 0.
            if (this.CommonConfigurationData.NvmMaxNoOfWriteRetries < 0)
            {
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.NegativeValueInConfigurationMessage("NvmMaxNoOfWriteRetries").Submit();
                result = false;
            }

            // Validation Rule: NVM_CRC_NUM_OF_BYTES
            // - This parameter shall be greater than 0, if at least one NvmBlockDescriptor->NvmBlockUseCrc is TRUE.
            if (this.MemoryBlocks.Any(item => item.BlockDescriptor.NvmBlockUseCrc) && this.CommonConfigurationData.NvmCrcNumOfBytes <= 0)
            {
                // Checked only when some block uses CRC; with no CRC blocks, any NvmCrcNumOfBytes
                // value passes, including zero or negative.
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.NonPositiveValueInConfigurationMessage("NvmCrcNumOfBytes").Submit();
                result = false;
            }

            // Validation Rule: NVM_DATASET_SELECTION_BITS
            // If at least one NvmBlockDescriptor->NvmBlockManagementType is NVM_BLOCK_DATASET, this
            // parameter shall be in the range from 0 to 8.
            if (this.MemoryBlocks.Any(item => item.BlockDescriptor.NvmBlockManagementType == EnumNvmBlockManagementType.NVM_BLOCK_DATASET))
            {
                // Dataset blocks take precedence: a mix of dataset and redundant blocks needs only
                // 0..8, so 3 passes here although a redundant-only set would require exactly 1.
                if ((0 > this.CommonConfigurationData.NvmDatasetSelectionBits) || (this.CommonConfigurationData.NvmDatasetSelectionBits > 8))
                {
                    new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidIntervalInConfigurationMessage("NvmDatasetSelectionBits", 0, 8).Submit();
                    result = false;
                }
            }
            // Validation Rule: NVM_DATASET_SELECTION_BITS
            // Else, if at least one NvmBlockDescriptor->NvmBlockManagementType is NVM_BLOCK_REDUNDANT,
            // this parameter shall be equal to 1.
            else if (this.MemoryBlocks.Any(item => item.BlockDescriptor.NvmBlockManagementType == EnumNvmBlockManagementType.NVM_BLOCK_REDUNDANT))
            {
                // Reached only when there is no dataset block but at least one redundant block.
                if (1 != this.CommonConfigurationData.NvmDatasetSelectionBits)
                {
                    new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidValueInConfigurationMessage("NvmDatasetSelectionBits", 1).Submit();
                    result = false;
                }
            }
            // Validation Rule: NVM_DATASET_SELECTION_BITS
            // Else only contain NativeType Block
            else
            {
                // Also covers a configuration with no blocks at all, which must then use 0.
                if (0 != this.CommonConfigurationData.NvmDatasetSelectionBits)
                {
                    new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidValueInConfigurationMessage("NvmDatasetSelectionBits", 0).Submit();
                    result = false;
                }
            }

            // Validation Rule: NVRAM_BLOCK_IDENTIFIER_DUPLICATE
            // This parameter shall be unique for each NvmBlockDescriptor.
            var countDistinct = MemoryBlocks.Select(item => item.BlockDescriptor.NvmNvramBlockIdentifier).Distinct().Count();
            // Duplicates are found by comparing the distinct count with the total. Identifiers 1,
            // 2, 2 give 2 against 3, and a single message is submitted however many duplicates
            // exist, naming none of them.
            var countAll = MemoryBlocks.Count();

            if (countAll != countDistinct)
            {
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.NonUniqueIdentifiersFoundMessage().Submit();
                result = false;
            }

            // NvmBlockDescriptor member check moved to NbmBlockDescriptorConfiguration.

            return result;
        }
    }
}
