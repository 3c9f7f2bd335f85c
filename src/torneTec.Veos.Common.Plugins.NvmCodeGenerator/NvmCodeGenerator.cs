/*
 * Code generation provider for the NvM module. CreateModuleViewInternal wraps the module
 * configuration in an NvmConfigurationData, and the other overrides work from ModuleView.
 * ValidateInternal runs its checks, GetAccessibleVariablesInternal lays out one byte-array
 * variable per block at cumulative offsets, and StartCodeGenerationInternal saves the compile
 * units. Each override catches any exception, submits UnexpectedErrorDuringCodeGenerationMessage
 * and returns null or false where it has a result.
 */
using System;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.CompileUnits;
using torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition;


namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator
{
    /// <summary>Code generator for the NvM.</summary>
    [CodeGenerationProvider(typeof(INvM), "NvramManager")]
    public class NvmCodeGenerator : CodeGeneratorBase<INvMConfigData>
    {
        ///<summary>Builds the module view.</summary>
        ///<returns>Module view</returns>
        protected override INvMConfigData CreateModuleViewInternal()
        {
            var config = this.Configuration.GetModuleConfigurationByDefinitionReference<INvM>(this.Properties.ModuleConfigurationDefinitionReference, false);

            // A missing module configuration yields null without submitting any message.
            if (config == null)
            {
                return null;
            }

            try
            {
                // Exceptions from building the view are caught below. For example, a negative
                // effective block length makes Convert throw OverflowException.
                return new NvmConfigurationData(config);
            }
            catch (Exception)
            {
                new UnexpectedErrorDuringCodeGenerationMessage().Submit();
                return null;
            }
        }

        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        {
            try
            {
                variables.ReadableName = "NVRAM";
                System.UInt32 variableOffset = 0;

                foreach (var item in this.ModuleView.MemoryBlocks)
                {
                    // Convert.ToUInt32 throws above UInt32.MaxValue; the catch then leaves any
                    // groups added earlier in place.
                    UInt64 blockLength = item.EffectiveDataBlockLengthAndOffset;
                    var blockLengthUInt32 = Convert.ToUInt32(blockLength);

                    IVariableDescriptorGroup blockDescriptorVariables = new VariableDescriptorGroup(variables, item.Name);
                    // Sized by effective length, so a redundant block with NvmNvBlockLength 10
                    // gets 20 bytes.
                    RawVariableDescriptor blockDataVariable = new RawVariableDescriptor("NvBlockData_" + item.Name, BaseType.UInt8, "NvM_NvBlockData", blockLengthUInt32);

                    // Skipped while the running total is 0, so the first block, and any block
                    // after zero-length ones, carries no offset item. Otherwise the offset matches
                    // that block's DataBlockIndex: lengths 4 then 8 put the second block at 4.
                    if (variableOffset >  0)
                    {
                        blockDataVariable.Offset.Add(new OffsetItem(BaseType.UInt8) {Count = variableOffset });
                    }

                    blockDescriptorVariables.AddVariableDescriptor(blockDataVariable);
                    variables.AddVariableDescriptorGroup(blockDescriptorVariables);

                    variableOffset += blockLengthUInt32;
                }
            }
            catch (Exception)
            {
                new UnexpectedErrorDuringCodeGenerationMessage().Submit();
            }
        }

        protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
        {
            try
            {
                // The config and callback units are always generated; the RTE unit is generated
                // only when an RTE component name is set.
                IGeneratedCodeFile configCodeFile = new NvmConfigCompileUnit(this, this.ModuleView);
                this.Save(configCodeFile);

                IGeneratedCodeFile callbackCodeFile = new NvmCallbackCompileUnit(this, this.ModuleView);
                this.Save(callbackCodeFile);

                if (this.ModuleView.HasRuntimeEnvironmentInterface)
                {
                    // The RTE unit receives only the common settings, not the block list.
                    IGeneratedCodeFile rteCodeFile = new NvmRteCodeCompileUnit(this, this.ModuleView.CommonConfigurationData);
                    this.Save(rteCodeFile);
                }
            }
            catch (Exception)
            {
                new UnexpectedErrorDuringCodeGenerationMessage().Submit();
                // Files saved before the exception are not removed here; only the message and the
                // false result signal the failure.
                return false;
            }

            return true;
        }

        protected override bool ValidateInternal()
        {
            ISubmittedMessage startSignal = null;

            try
            {
                if (this.ModuleView == null)
                {
                    // A null view, for instance when CreateModuleViewInternal returned null, is
                    // routed into the catch so it is reported like any other failure.
                    throw new ArgumentNullException();
                }

                startSignal = new ValidationStartedMessage().SubmitWithContext(false);

                // Validate runs before HasErrors is read, and both must pass; a failed Validate
                // skips the HasErrors read.
                return this.ModuleView.Validate() && !startSignal.HasErrors;
            }
            catch (Exception)
            {
                new UnexpectedErrorDuringCodeGenerationMessage().Submit();
                return false;
            }
            finally
            {
                // RemoveContext runs only if SubmitWithContext succeeded, on both the return and
                // the exception paths.
                if (startSignal != null)
                {
                    torneTec.Veos.Common.Libraries.BuilderCore.Messages.RawBuilderMessage.RemoveContext();
                }
            }
        }
    }
}
