using System;
using System.Linq;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.CompileUnits
{
  /// <summary>
  ///   The NVM configuration compile unit.
  /// </summary>
  /// <seealso cref="GeneratedHeaderFile" />
  internal class NvmConfigCompileUnit : GeneratedHeaderFile
  {
    /// <summary>
    ///   The configuration data for the NVM.
    /// </summary>
    private readonly INvMConfigData configurationData;

    /// <summary>
    ///   Initializes a new instance of the <see cref="NvmConfigCompileUnit"/> class.
    /// </summary>
    /// <param name="generator">
    ///   The generator.
    /// </param>
    /// <param name="configurationData">
    ///   The NVM configuration data.
    /// </param>
    /// <exception cref="ArgumentNullException">
    ///   <para>Parameter <paramref name="generator"/> is <see langword="null" />.</para>
    ///   <para>-or-</para>
    ///   <para>Parameter <paramref name="configurationData"/> is <see langword="null" />.</para>
    /// </exception>
    public NvmConfigCompileUnit(ICodeGenerator generator, INvMConfigData configurationData)
      : base("NvM_Cfg", generator)
    {
      // The generator goes straight to the base constructor. This check covers only the
      // configuration, which every save step reads.
      if (configurationData == null)
      {
        throw new ArgumentNullException("configurationData");
      }

      this.configurationData = configurationData;
    }

    /// <summary>
    ///   This "handler" is called when the file gets saved (see <see cref="GeneratedCodeFile.Save" />).
    /// </summary>
    /// <remarks>
    ///   This handler is primarily designed to provide derived classes with a mechanism for additional content work.
    /// </remarks>
    protected override void OnFileSaving()
    {
      GeneratedCodeFile.FileHeaderComment.Description = "This file contains the configuration for the NVRAM Manager basic software module.";
      // The order matters. The settings step ends with the "NVRAM block descriptor table."
      // comment, and the table step appends its define right after it, so that comment sits
      // directly above the table.
      this.CreateConfigurationDefines();
      this.DefineBlockDescriptorSettings();
      this.CreateBlockDescriptorTable();
    }

    /// <summary>
    ///   Is service active or inactive.
    /// </summary>
    /// <param name="condition">
    ///   A value indicating whether the service is active.
    /// </param>
    /// <param name="comment">
    ///   A comment about the if active / inactive.
    /// </param>
    /// <returns>
    ///   The code expression.
    /// </returns>
    private static ICCodeExpression IsServiceActiveOrInactive(bool condition, string comment)
    {
      // The same comment is attached whether STD_ON or STD_OFF is emitted.
      return condition ? "STD_ON".ToCodeExpression(comment) : "STD_OFF".ToCodeExpression(comment);
    }

    /// <summary>
    ///   Gets a pointer to a CCodeDom code expression.
    /// </summary>
    /// <param name="value">
    ///   The value.
    /// </param>
    /// <param name="comment">
    ///   A comment about the value / pointer.
    /// </param>
    /// <returns>
    ///   A pointer to a code expression.
    /// </returns>
    private static ICCodeExpression GetPointer(string value, string comment)
    {
      // A null, blank or "NULL" value becomes the NULL literal. Any other value is emitted
      // verbatim as a symbol name.
      return IsNullValue(value) ? GetNullPointerWithComment(comment) : value.ToCodeExpression(comment);
    }

    /// <summary>
    ///   Gets the Uint8 address as code expression.
    /// </summary>
    /// <param name="value">
    ///   The value.
    /// </param>
    /// <param name="comment">
    ///   A comment about the value.
    /// </param>
    /// <returns>
    ///   The Uint8 address as code expression.
    /// </returns>
    private static ICCodeExpression GetUint8Address(string value, string comment)
    {
      // This uses the same no-value rule as GetPointer, so a missing address appears as NULL and
      // not as a cast.
      if (IsNullValue(value))
      {
        return GetNullPointerWithComment(comment);
      }

      // A real name becomes a cast to a UInt8 pointer of its address. For example, "MyRamBlock"
      // gives the address of MyRamBlock cast to that pointer type.
      var type = new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8);
      return new CCodeCastExpression(
        type, 
        new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressOf, value.ToCodeExpression(comment)));
    }

    /// <summary>
    ///   Gets the null pointer with comment.
    /// </summary>
    /// <param name="comment">
    ///   The comment.
    /// </param>
    /// <returns>
    ///   The null pointer with comment.
    /// </returns>
    private static ICCodeExpression GetNullPointerWithComment(string comment)
    {
      return "NULL".ToCodeExpression(comment);
    }

    /// <summary>
    ///   Receives a value indicating whether the value is a null value.
    /// </summary>
    /// <param name="value">
    ///   The value.
    /// </param>
    /// <returns>
    ///   A value indicating whether the value is a null value.
    /// </returns>
    private static bool IsNullValue(string value)
    {
      // The value is trimmed and compared ignoring case, so null, "", "  ", "NULL" and " null "
      // all count as no value.
      return value == null || value.Trim() == string.Empty
             || string.Equals(value.Trim(), "NULL", StringComparison.CurrentCultureIgnoreCase);
    }

    /// <summary>
    ///   This will create the configuration defines.
    /// </summary>
    private void CreateConfigurationDefines()
    {
      this.AddOnOffDefine(
        "NVM_RTE_INTERFACE", 
        this.configurationData.HasRuntimeEnvironmentInterface, 
        "Enabled if the AR SWC description of the NVRAM Manager is available, so that the NvM-to-RTE API is generated by the RTE.");

      this.AddOnOffDefine(
        "NVM_DEV_ERROR_DETECT", 
        this.configurationData.CommonConfigurationData.NvmDevErrorDetect, 
        "Enable / disable development error detection.");

      this.AddOnOffDefine(
        "NVM_JOB_PRIORITIZATION", 
        this.configurationData.CommonConfigurationData.NvmJobPrioritization, 
        "Enable / disable prioritization for NVRAM blocks.");

      this.AddOnOffDefine(
        "NVM_DYNAMIC_CONFIGURATION", 
        this.configurationData.CommonConfigurationData.NvmDynamicConfiguration, 
        "Enable / disable dynamic configuration during NvM_Readall().");

      // The define is left out of the header entirely when no multi-block callback is configured.
      if (!IsNullValue(this.configurationData.CommonConfigurationData.NvmMultiBlockCallback))
      {
        this.AddSimpleDefine(
          "NVM_MULTI_BLOCK_CALLBACK", 
          this.configurationData.CommonConfigurationData.NvmMultiBlockCallback, 
          "Entry address of the common callback routine which shall be invoked on termination of each asynchronous multi block request.");
      }

      this.AddTypedDefine(
        "NVM_SIZE_IMMEDIATE_JOB_QUEUE", 
        this.configurationData.CommonConfigurationData.NvmSizeImmediateJobQueue, 
        CCodeBaseType.UInt8, 
        "Defines the number of list entries for the immediate priority write queue.");

      this.AddTypedDefine(
        "NVM_SIZE_STANDARD_JOB_QUEUE", 
        this.configurationData.CommonConfigurationData.NvmSizeStandardJobQueue, 
        CCodeBaseType.UInt8, 
        "Defines the number of list entries for the std priority queue.");

      this.AddTypedDefine(
        "NVM_MAX_NUM_OF_WRITE_RETRIES", 
        this.configurationData.CommonConfigurationData.NvmMaxNoOfWriteRetries, 
        CCodeBaseType.UInt8, 
        "Defines the maximum number of write retries for a NVRAM block with configured consistency check.");

      // The value is emitted as its ToString() text, with no type attached.
      this.AddSimpleDefine(
        "NVM_API_CONFIG_CLASS", 
        this.configurationData.CommonConfigurationData.NvmApiConfigClass.ToString(), 
        "Defines the set of functionality required by NVRAM Manager.");

      this.AddTypedDefine(
        "NVM_CRC_NUM_OF_BYTES", 
        this.configurationData.CommonConfigurationData.NvmCrcNumOfBytes, 
        CCodeBaseType.UInt16, 
        "Defines number of CRC bytes processed in one scan cycle.");

      this.AddTypedDefine(
        "NVM_COMPILED_CONFIG_ID", 
        this.configurationData.CommonConfigurationData.NvmCompiledConfigId, 
        CCodeBaseType.UInt16, 
        "Defines published configuration identifier(16-bit) value that is equal to calculated value when NVM_COMPILED_CONFIG_ID is not configured by the user or equal to value entered by the user in this field.");

      this.AddOnOffDefine(
        "NVM_DRV_MODE_SWITCH", 
        this.configurationData.CommonConfigurationData.NvmDrvModeSwitch, 
        "Enables / disables the fast mode during WriteAll.");

      this.AddOnOffDefine(
        "NVM_VERSION_INFO_API", 
        this.configurationData.CommonConfigurationData.NvmVersionInfoApi, 
        "Enables / disables GetVersionInfo API.");

      this.AddTypedDefine(
        "NVM_DATASET_SELECTION_BITS", 
        this.configurationData.CommonConfigurationData.NvmDatasetSelectionBits, 
        CCodeBaseType.UInt8, 
        "Defines the number of least significant bits which shall be used to address a certain dataset of a NVRAM block within the interface to the memory hardware abstraction.");

      this.AddOnOffDefine(
        "NVM_SET_RAM_BLOCK_STATUS_API", 
        this.configurationData.CommonConfigurationData.NvmSetRamBlockStatusApi, 
        "Enables / disables inclusion of SetRamBlockStatus API.");

      this.AddOnOffDefine(
        "NVM_POLLING_MODE", 
        this.configurationData.CommonConfigurationData.NvmPollingMode, 
        "Enables / disables lower layer callback notification.");
    }

    /// <summary>
    ///   Adds an on off (STD_ON / STD_OFF) define.
    /// </summary>
    /// <param name="name">
    ///   The name of the define.
    /// </param>
    /// <param name="condition">
    ///   A value indicating whether the condition of the define is met.
    /// </param>
    /// <param name="comment">
    ///   A comment about the define.
    /// </param>
    private void AddOnOffDefine(string name, bool condition, string comment)
    {
      this.AddDefine(new CCodeDefineStatement(name, IsServiceActiveOrInactive(condition, comment)));
    }

    /// <summary>
    ///   Adds a simple define.
    /// </summary>
    /// <param name="name">
    ///   The name of the define.
    /// </param>
    /// <param name="value">
    ///   The value of the define.
    /// </param>
    /// <param name="comment">
    ///   A comment about the define.
    /// </param>
    private void AddSimpleDefine(string name, object value, string comment)
    {
      this.AddDefine(new CCodeDefineStatement(name, value.ToCodeExpression(comment)));
    }

    /// <summary>
    ///   Adds a typed CCodeDom define (grouped integer type, enum).
    /// </summary>
    /// <param name="name">
    ///   The name of the define.
    /// </param>
    /// <param name="value">
    ///   The value of the define.
    /// </param>
    /// <param name="type">
    ///   The CCodeDom type of the define.
    /// </param>
    /// <param name="comment">
    ///   A comment about the define.
    /// </param>
    private void AddTypedDefine(string name, object value, CCodeTypeReference type, string comment)
    {
      this.AddDefine(new CCodeDefineStatement(name, value.ToCodeExpression(type, comment)));
    }

    /// <summary>
    ///   This will add a define.
    /// </summary>
    /// <param name="statement">
    ///   The code statement.
    /// </param>
    private void AddDefine(CCodeDefineStatement statement)
    {
      // A null statement adds nothing, not even the blank separator.
      if (statement == null)
      {
        return;
      }

      // The empty statement comes before each define, so defines are separated from whatever was
      // added before them.
      this.GeneratedCodeFile.Defines.Add(new CCodeEmptyStatement());
      this.GeneratedCodeFile.Defines.Add(statement);
    }

    /// <summary>
    ///   This will add a block variable declaration.
    /// </summary>
    /// <param name="variableName">
    ///   Name of the variable.
    /// </param>
    /// <param name="writeComment">
    ///   The state of the writeComment (outside and inner).
    /// </param>
    private void AddBlockVariableDeclaration(string variableName, ref bool writeComment)
    {
      // A name that is null, blank or "NULL" in any case declares nothing. It also leaves the
      // heading flag untouched, so the heading only appears before a real declaration.
      variableName = variableName ?? string.Empty;

      if (variableName.Trim() == string.Empty || variableName.Trim().ToUpper() == "NULL")
      {
        return;
      }

      // writeComment belongs to the caller and is shared across all blocks, so this heading is
      // written at most once per file.
      if (writeComment)
      {
        this.GeneratedCodeFile.VariableDeclarations.Add(
          new CCodeCommentStatement("External NvM RAM / ROM block data."));
        writeComment = false;
      }

      this.GeneratedCodeFile.VariableDeclarations.Add(
        new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, variableName));
    }

    /// <summary>
    ///   Adds a call back function declaration.
    /// </summary>
    /// <param name="callBackFunctionName">
    ///   Name of the call back function.
    /// </param>
    /// <param name="isSingleBlockCallbackType">
    ///   A value indicating whether the call back type is a single block call back type.
    /// </param>
    /// <param name="writeComment">
    ///   The state of the writeComment (outside and inner).
    /// </param>
    private void AddCallBackFunctionDeclaration(
      string callBackFunctionName, bool isSingleBlockCallbackType, ref bool writeComment)
    {
      // This uses the same no-value rule as the table entries, so a callback that is NULL in the
      // table is never declared.
      if (IsNullValue(callBackFunctionName))
      {
        return;
      }

      if (writeComment)
      {
        this.GeneratedCodeFile.VariableDeclarations.Add(new CCodeCommentStatement("External Callback function names."));
        writeComment = false;
      }

      var function = this.GeneratedCodeFile.AddFunction(callBackFunctionName);
      // Single-block callbacks take ServiceId and JobResult. Init-block callbacks are declared
      // without parameters, and both kinds return Std_ReturnType.
      if (isSingleBlockCallbackType)
      {
        function.AddParameter("uint8", "ServiceId").Comment = "Id of the service.";
        function.AddParameter("NvM_RequestResultType", "JobResult").Comment = "Result of the last job.";
      }

      function.ReturnType = new CCodeTypeReference("Std_ReturnType");
      function.ReturnComment = "\nE_OK \t The callback has completed successfully\nE_NOTOK \t The callback has finished with an error";
    }

    /// <summary>
    ///   This will define the block descriptor settings.
    /// </summary>
    private void DefineBlockDescriptorSettings()
    {
      // These comments and defines come before the descriptor table. The last comment added here
      // serves as the table's heading.
      this.GeneratedCodeFile.Defines.Add(new CCodeEmptyStatement());
      this.GeneratedCodeFile.Defines.Add(
        new CCodeCommentStatement("Definition of NVRAM block descriptors.", CCodeCommentStyle.Block));

      this.GeneratedCodeFile.Defines.Add(new CCodeEmptyStatement());
      this.GeneratedCodeFile.Defines.Add(new CCodeCommentStatement("Defines the total number of NVRAM block descriptors."));
      // Count() enumerates MemoryBlocks. With no blocks this emits 0, and the table below stays
      // empty.
      this.GeneratedCodeFile.Defines.Add(
        new CCodeDefineStatement(
          "NVM_TOTAL_NUM_OF_NVRAM_BLOCKS", 
          this.configurationData.MemoryBlocks.Count().ToCodeExpression()));

      // This sums length times copies over all blocks. For example, lengths 16 and 32 with
      // NvmNvBlockNum 1 and 2 give 16*1 + 32*2 = 80. The total is accumulated in a long.
      long numberOfNvBlockBytes = 0;
      foreach (var memoryBlock in this.configurationData.MemoryBlocks)
      {
        numberOfNvBlockBytes += memoryBlock.BlockDescriptor.NvmNvBlockLength * memoryBlock.BlockDescriptor.NvmNvBlockNum;
      }

      this.GeneratedCodeFile.Defines.Add(new CCodeEmptyStatement());
      this.GeneratedCodeFile.Defines.Add(
        new CCodeCommentStatement("Total number of bytes required by the NV blocks. This value is auto-calculated from the NVM_NV_BLOCK_LENGTH of each NVRAM block."));

      this.GeneratedCodeFile.Defines.Add(
        new CCodeDefineStatement( 
          "NVM_TOTAL_NUM_OF_NV_BLOCK_BYTES", new CCodePrimitiveExpression(numberOfNvBlockBytes.ToString())));

      this.GeneratedCodeFile.Defines.Add(new CCodeEmptyStatement());
      this.GeneratedCodeFile.Defines.Add(new CCodeCommentStatement("NVRAM block descriptor table."));
    }

    /// <summary>
    ///   This will create block descriptor table.
    /// </summary>
    private void CreateBlockDescriptorTable()
    {
      var table = new CCodeExpressionCollection();
      table.NumberOfColumns = 1;

      // There are two separate flags, so each heading is written once before the first declaration
      // of its kind, and never if there is none.
      bool writeVariableComment = true;
      bool writeCallbackComment = true;

      foreach (var memoryBlock in this.configurationData.MemoryBlocks)
      {
        var block = new CCodeExpressionCollection();
        block.NumberOfColumns = 1;

        var descriptor = memoryBlock.BlockDescriptor;

        // Only identifiers 0 and 1 get a fixed comment. Every other block has no comment.
        if (descriptor.NvmNvramBlockIdentifier == 0)
        {
          block.Comment = "Block 0: NvM internal block for multi block requests.";
        }

        if (descriptor.NvmNvramBlockIdentifier == 1)
        {
          block.Comment = "Block 1: NvM internal block with configuration ID.";
        }

        // The order of these Add calls fixes each field's position in the emitted initializer.
        // Reordering them changes the table layout.
        block.Add(GetUint8Address(descriptor.NvmRamBlockDataAddress, "NVM_RAM_BLOCK_DATA_ADDRESS"));
        block.Add(GetUint8Address(descriptor.NvmRomBlockDataAddress, "NVM_ROM_BLOCK_DATA_ADDRESS"));
        block.Add(GetPointer(descriptor.NvmInitBlockCallback, "NVM_INIT_BLOCK_CALLBACK"));
        block.Add(GetPointer(descriptor.NvmSingleBlockCallback, "NVM_SINGLE_BLOCK_CALLBACK"));

        // Uniqueness of this identifier is checked during validation, not here.
        block.Add(
          descriptor.NvmNvramBlockIdentifier.ToCodeExpression(
            new CCodeTypeReference("NvM_BlockIdType"), 
            "NVM_NVRAM_BLOCK_IDENTIFIER"));

        block.Add(
          descriptor.NvmNvBlockBaseNumber.ToCodeExpression(CCodeBaseType.UInt16, "NVM_NV_BLOCK_BASE_NUMBER"));

        block.Add(descriptor.NvmNvBlockLength.ToCodeExpression(CCodeBaseType.UInt16, "NVM_NV_BLOCK_LENGTH"));

        block.Add(descriptor.NvmBlockManagementType.ToCodeExpression("NVM_BLOCK_MANAGEMENT_TYPE"));
        block.Add(IsServiceActiveOrInactive(descriptor.NvmBlockUseCrc, "NVM_BLOCK_USE_CRC"));
        block.Add(IsServiceActiveOrInactive(descriptor.NvmCalcRamBlockCrc, "NVM_CALC_RAM_BLOCK_CRC"));
        block.Add(descriptor.NvmBlockCRCType.ToCodeExpression("NVM_BLOCK_CRC_TYPE"));
        block.Add(IsServiceActiveOrInactive(descriptor.NvmBlockWriteProt, "NVM_BLOCK_WRITE_PROT"));
        block.Add(IsServiceActiveOrInactive(descriptor.NvmWriteBlockOnce, "NVM_WRITE_BLOCK_ONCE"));
        block.Add(IsServiceActiveOrInactive(descriptor.NvmResistantToChangedSw, "NVM_RESISTANT_TO_CHANGED_SW"));
        block.Add(IsServiceActiveOrInactive(descriptor.NvmSelectBlockForReadall, "NVM_SELECT_BLOCK_FOR_READALL"));
        block.Add(descriptor.NvmNvBlockNum.ToCodeExpression(CCodeBaseType.UInt8, "NVM_NV_BLOCK_NUM"));
        block.Add(descriptor.NvmRomBlockNum.ToCodeExpression(CCodeBaseType.UInt8, "NVM_ROM_BLOCK_NUM"));
        block.Add(descriptor.NvmBlockJobPriority.ToCodeExpression(CCodeBaseType.UInt8, "NVM_BLOCK_JOB_PRIORITY"));
        block.Add(descriptor.NvmNvramDeviceId.ToCodeExpression(CCodeBaseType.UInt8, "NVM_NVRAM_DEVICE_ID"));

        table.Add(block);

        // Without an RTE interface, the header itself declares the referenced block data and
        // callbacks. With one, only a note is written after the loop.
        if (!this.configurationData.HasRuntimeEnvironmentInterface)
        {
          this.AddBlockVariableDeclaration(descriptor.NvmRamBlockDataAddress, ref writeVariableComment);
          this.AddBlockVariableDeclaration(descriptor.NvmRomBlockDataAddress, ref writeVariableComment);

          this.AddCallBackFunctionDeclaration(descriptor.NvmInitBlockCallback, false, ref writeCallbackComment);

          this.AddCallBackFunctionDeclaration(descriptor.NvmSingleBlockCallback, true, ref writeCallbackComment);
        }
      }

      // This is added last, so it follows the table heading comment written by the settings step.
      this.GeneratedCodeFile.Defines.Add(new CCodeDefineStatement("NVM_NVRAM_BLOCK_DESCRIPTOR_TABLE", table));

      if (this.configurationData.HasRuntimeEnvironmentInterface)
      {
        this.GeneratedCodeFile.VariableDeclarations.Add(
          new CCodeCommentStatement("NV-RAM data has to be defined in runtime environment."));
      }
    }
  }
}
