/*
 * Collects the C identifiers and prebuilt code-model objects that the NvM compile units use when
 * they emit C source. These are preprocessor define names, C type names, return value expressions
 * and parameter names. The type references and expressions are built once from the string
 * constants, stored in static readonly fields, and reused by every caller.
 */
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;

namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.CompileUnits
{
    #region Class CodeItems

    static class CodeItems
    {
        #region Constants

        /// <summary>
        /// Text emitted where the generated C code needs a null address.
        /// </summary>
        internal const string NullAddressReference = "NULL";
        internal const string NvmPollingModeCodeDefine = "NVM_POLLING_MODE";
        internal const string NvmSetRamBlockStatusApiCodeDefine = "NVM_SET_RAM_BLOCK_STATUS_API";
        internal const string NvmRteInterfaceCodeDefine = "NVM_RTE_INTERFACE";
        internal const string NvmDevErrorDetectCodeDefine = "NVM_DEV_ERROR_DETECT";
        internal const string NvmJobPrioritizationCodeDefine = "NVM_JOB_PRIORITIZATION";
        internal const string NvmDynamicConfigurationCodeDefine = "NVM_DYNAMIC_CONFIGURATION";
        internal const string NvmMultiBlockCallbackCodeDefine = "NVM_MULTI_BLOCK_CALLBACK";
        internal const string NvmSizeImmediateJobQueueCodeDefine = "NVM_SIZE_IMMEDIATE_JOB_QUEUE";
        internal const string NvmSizeStandardJobQueueCodeDefine = "NVM_SIZE_STANDARD_JOB_QUEUE";
        internal const string NvmMaxNumOfWriteRetriesCodeDefine = "NVM_MAX_NUM_OF_WRITE_RETRIES";
        internal const string NvmApiConfigClassCodeDefine = "NVM_API_CONFIG_CLASS";
        internal const string NvmCrcNumOfBytesCodeDefine = "NVM_CRC_NUM_OF_BYTES";
        internal const string NvmCompiledConfigIdCodeDefine = "NVM_COMPILED_CONFIG_ID";
        internal const string NvmDrvModeSwitchCodeDefine = "NVM_DRV_MODE_SWITCH";
        internal const string NvmVersionInfoApiCodeDefine = "NVM_VERSION_INFO_API";
        internal const string NvmBlockIdTypeCodeType = "NvM_BlockIdType";
        internal const string NvmDatasetSelectionBitsCodeDefine = "NVM_DATASET_SELECTION_BITS";
        internal const string StandardReturnTypeCodeType = "Std_ReturnType";
        internal const string Uint8CodeType = "uint8";
        internal const string NvmRequestResultTypeCodeType = "NvM_RequestResultType";

        /// <summary>
        /// Std_ReturnType reference, which the callback generator uses both as the function return
        /// type and as the type of the local result variable.
        /// </summary>
        internal static readonly CCodeTypeReference StandardReturnType =
            new CCodeTypeReference(StandardReturnTypeCodeType);

        internal static readonly CCodeTypeReference NvmBlockIdType = new CCodeTypeReference(NvmBlockIdTypeCodeType);

        /// <summary>
        /// E_OK and E_NOT_OK are turned into code expressions once. The callbacks start result at
        /// E_NOT_OK and assign E_OK in the switch default.
        /// </summary>
        internal static readonly ICCodeExpression ReturnValueOk = "E_OK".ToCodeExpression();
        internal static readonly ICCodeExpression ReturnValueNotOk = "E_NOT_OK".ToCodeExpression();

        internal static readonly CCodeTypeReference RequestResultType =
            new CCodeTypeReference(NvmRequestResultTypeCodeType);

        /// <summary>
        /// These names both declare the generated parameters and look them up again through
        /// definition.Parameters. Because both sides use the same constant, renaming one here keeps
        /// declaration and use in step.
        /// </summary>
        internal const string ServiceIdParameterName = "ServiceId";
        internal const string JobResultParameterName = "JobResult";
        #endregion
    }

    #endregion
}
