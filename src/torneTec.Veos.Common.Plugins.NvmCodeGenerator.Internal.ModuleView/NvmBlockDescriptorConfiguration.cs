using System;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.ModuleView
{
    /// <summary>
    /// Wraps one block descriptor. It checks the fields that end up in generated code and works out
    /// how many bytes the block occupies in NV memory.
    /// </summary>
    internal class NvmBlockDescriptorConfiguration : INvMBlockConfiguration
    {
        private readonly INvmBlockDescriptor blockDescriptor;

        /// <summary>
        /// Stays 0 until UpdateMemoryOffset is called. After that it holds this block's byte
        /// offset.
        /// </summary>
        public uint DataBlockIndex
        {
            get;
            private set;
        }

        public INvmBlockDescriptor BlockDescriptor
        {
            get
            {
                return this.blockDescriptor;
            }
        }

        /// <summary>
        /// Bytes the block needs in NV memory. Native is the length, redundant is twice the length,
        /// dataset is count times length. For example, a dataset of 4 blocks of 16 bytes needs 64.
        /// </summary>
        public ulong EffectiveDataBlockLengthAndOffset
        {
            get
            {
                long size = this.BlockDescriptor.NvmNvBlockLength; // Default case - no redundant blocks, no nvram manager, ...

                if (this.BlockDescriptor.NvmBlockManagementType == EnumNvmBlockManagementType.NVM_BLOCK_REDUNDANT)
                {
                    // The 2L literal makes the doubling happen in long arithmetic.
                    size = 2L * this.BlockDescriptor.NvmNvBlockLength; // Redundant block - allot enough space for 2 blocks.
                }
                else if (this.BlockDescriptor.NvmBlockManagementType == EnumNvmBlockManagementType.NVM_BLOCK_DATASET)
                {
                    // The dataset size scales with NvmNvBlockNum, which Validate limits to 1..255.
                    size = this.BlockDescriptor.NvmNvBlockNum * this.BlockDescriptor.NvmNvBlockLength; // Dataset size.
                }

                // Convert.ToUInt64 throws OverflowException if size is negative.
                return Convert.ToUInt64(size);
            }
        }

        public string Name { get; private set; }

        /// <summary>
        /// Name is read once here, so a later rename on the descriptor is not reflected.
        /// </summary>
        public NvmBlockDescriptorConfiguration(INvmBlockDescriptor blockDescriptor)
        {
            if (blockDescriptor == null)
            {
                throw new ArgumentNullException("blockDescriptor");
            }

            this.blockDescriptor = blockDescriptor;

            this.Name = blockDescriptor.GetName();
        }
        /// <summary>
        /// Runs every check instead of stopping at the first failure, so each problem submits its
        /// own message. Returns false if any check failed.
        /// </summary>
        public bool Validate()
        {
            bool result = true;

            // Need only check the properties that are to be generated.

            // NvmBlockDescriptor: This parameter shall be a valid C-Identifier.
            CheckCIdentifier(this.Name, "Name", ref result);

            // Validation Rule:  NVM_BLOCK_INIT_CBK
            // NvmInitBlockCallback: This parameter shall be a valid C-Identifier.
            CheckCIdentifier(this.blockDescriptor.NvmInitBlockCallback, "NvmInitBlockCallback", ref result);

            // Validation Rule:  NVM_BLOCK_JOB_END_CBK
            // NvmJobFinishedCallback: This parameter shall be a valid C-Identifier.
            CheckCIdentifier(this.blockDescriptor.NvmJobFinishedCallback, "NvmJobFinishedCallback", ref result);

            // Validation Rule:  NVM_BLOCK_SINGLE_JOB_END_CBK
            // NvmSingleBlockCallback: This parameter shall be a valid C-Identifier.
            CheckCIdentifier(this.blockDescriptor.NvmSingleBlockCallback, "NvmSingleBlockCallback", ref result);

            // Validation Rule:  NVM_BLOCK_ROM_ADDR_CFG
            // NvmRomBlockDataAddress: This parameter shall be a valid C-Identifier.
            CheckCIdentifier(this.blockDescriptor.NvmRomBlockDataAddress, "NvmRomBlockDataAddress", ref result);

            // Validation Rule:  NVM_BLOCK_RAM_ADDR_CFG
            // NvmRamBlockDataAddress: This parameter shall be a valid C-Identifier.
            CheckCIdentifier(this.blockDescriptor.NvmRamBlockDataAddress, "NvmRamBlockDataAddress", ref result);

            // Validation Rule:  NVM_BLOCK_ROM_NR_CFG
            // The number of ROM blocks in the ROM, which is available for NVM blocks storage.
            // Class 1 : NVM -> 0
            // Class 3 : Native ->0
            // Class 3 : Redundant ->0
            // Class 3 : Dataset ->0..255
            switch (this.blockDescriptor.NvmBlockManagementType)
            {
                // Only dataset blocks may have more than one ROM block.
                case EnumNvmBlockManagementType.NVM_BLOCK_DATASET:
                    CheckInterval(this.blockDescriptor.NvmRomBlockNum, "NvmRomBlockNum", 0, 255, ref result);
                    break;
                case EnumNvmBlockManagementType.NVM_BLOCK_NATIVE:
                case EnumNvmBlockManagementType.NVM_BLOCK_REDUNDANT:
                    CheckInterval(this.blockDescriptor.NvmRomBlockNum, "NvmRomBlockNum", 0, 1, ref result);
                    break;
                // Other management types skip the ROM count check.
                default:
                    break;
            }

            // Validation Rule:  NVM_BLOCK_NV_NR_CFG
            // The number of NV blocks in the NV memory for the block.
            // Class 1 : NVM -> 1..255
            // Class 3 : Native ->1
            // Class 3 : Redundant ->2
            // Class 3 : Dataset ->1..255
            switch (this.blockDescriptor.NvmBlockManagementType)
            {
                case EnumNvmBlockManagementType.NVM_BLOCK_DATASET:
                    CheckInterval(this.blockDescriptor.NvmNvBlockNum, "NvmNvBlockNum", 1, 255, ref result);
                    break;
                case EnumNvmBlockManagementType.NVM_BLOCK_NATIVE:
                    CheckInterval(this.blockDescriptor.NvmNvBlockNum, "NvmNvBlockNum", 1, 1, ref result);
                    break;
                case EnumNvmBlockManagementType.NVM_BLOCK_REDUNDANT:
                    // Equal bounds mean CheckInterval reports an InvalidBlockValueMessage naming 2
                    // as the only allowed value.
                    CheckInterval(this.blockDescriptor.NvmNvBlockNum, "NvmNvBlockNum", 2, 2, ref result);
                    break;
                default:
                    break;
            }

            // Validation Rule: NVM_BLOCK_LEN_CFG
            // If NvmNvramBlockIdentifier is 'NotAvailable', do NOT call Validate
            if (0 != this.BlockDescriptor.NvmNvramBlockIdentifier)
            {
                // The length must fit in 16 bits, from 1 to 65535 bytes.
                CheckInterval(this.blockDescriptor.NvmNvBlockLength, "NvmNvBlockLength", 1, 0xFFFF, ref result);
            }

            return result;
        }

        /// <summary>
        /// Sets DataBlockIndex to the total effective length of the blocks passed in. The caller
        /// must pass only the blocks placed before this one. For example, blocks of 8 and 32 bytes
        /// give an index of 40.
        /// </summary>
        internal void UpdateMemoryOffset(System.Collections.Generic.IEnumerable<INvMBlockConfiguration> blocks)
        {
            System.UInt32 offset = 0;
            foreach (INvMBlockConfiguration item in blocks)
            {
                // Convert.ToUInt32 throws OverflowException for a length above uint.MaxValue.
                System.UInt32 length = Convert.ToUInt32(item.EffectiveDataBlockLengthAndOffset);
                offset = offset + length;
            }

            this.DataBlockIndex = offset;
        }

        /// <summary>
        /// Bounds are inclusive and are swapped if given in reverse order. The result flag is only
        /// ever cleared, so an earlier failure is kept.
        /// </summary>
        private void CheckInterval(long value, string name, long lowerInclusive, long upperInclusive, ref bool result)
        {
            if (lowerInclusive > upperInclusive)
            {
                long temp = lowerInclusive;
                lowerInclusive = upperInclusive;
                upperInclusive = temp;
            }

            if ((lowerInclusive > value) || (upperInclusive < value))
            {
                torneTec.Veos.Common.Libraries.BuilderCore.Messages.RawBuilderMessage error;

                // With a range, the message lists both limits. With a single allowed value, it
                // names just that value.
                if (lowerInclusive != upperInclusive)
                {
                    error = new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidIntervalMessage(name, this.Name, lowerInclusive, upperInclusive);
                }
                else
                {
                    error = new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidBlockValueMessage(name, this.Name, lowerInclusive);
                }

                error.Submit();

                result = false;
            }
        }

        /// <summary>
        /// Null, empty or whitespace values pass, so parameters left unset are accepted. Only a
        /// non-blank value must be a C identifier.
        /// </summary>
        private void CheckCIdentifier(string value, string name, ref bool result)
        {
            if (!string.IsNullOrWhiteSpace(value) && !torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CodeGenerationUtilities.IsCIdentifier(value))
            {
                new torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages.InvalidCIdentifierInBlockDescriptorMessage(name, this.Name).Submit();
                result = false;
            }
        }
    }
}
