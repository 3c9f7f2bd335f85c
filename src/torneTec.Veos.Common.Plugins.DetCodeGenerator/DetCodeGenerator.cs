/*
 * Registers the development error tracer as a code generation provider and supplies four steps to
 * the base generator. The first step locates the general settings in the configuration. The second
 * describes the readable runtime variables, the third checks the buffer size, and the fourth
 * writes the Det_Cfg header. The settings view created by the first step is read by the others
 * through ModuleView, and it is null when no matching module is found.
 */
using System;

using torneTec.Common.CCodeDom;

using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Libraries.VeosTypes;

using torneTec.Veos.Common.Plugins.DetCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.DetCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.DetCodeGenerator.Internal;

namespace torneTec.Veos.Common.Plugins.DetCodeGenerator
{
    [CodeGenerationProvider(typeof(IDet), "DevelopmentErrorTracer")]
    public class DetCodeGenerator : CodeGeneratorBase<IDetGeneral>
    {
        protected override IDetGeneral CreateModuleViewInternal()
        {
          try
          {
            // The module is looked up by its simulation definition path. Any exception during the
            // lookup returns null, the same as a missing module.
            IDet moduleConfigurationByDefinitionReference = base.Configuration.GetModuleConfigurationByDefinitionReference<IDet>(@"/torneTec_Sim/Det", false);
            if (moduleConfigurationByDefinitionReference != null)
            {
                return moduleConfigurationByDefinitionReference.DetGeneral;                
            }
          }
          catch (Exception)
          {
            return null;
          }
          return null;
        }

        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        {
            // The group name is set before the null check, so an unconfigured module still yields
            // a named but empty group.
            variables.ReadableName = "DevelopmentErrorTracer";

            if (base.ModuleView != null)
            {
              if (base.ModuleView.DetCountErrors)
              {
                // The counter is exposed only when counting is enabled, as a read-only 16-bit
                // unsigned value backed by Det_ErrorCounter.
                RawVariableDescriptor errorCounter = new RawVariableDescriptor("NumberOfErrors", BaseType.UInt16, "Det_ErrorCounter");
                errorCounter.WriteAccess = VariableWriteAccess.None;
                variables.AddVariableDescriptor(errorCounter);
              }

              // A null, zero or negative size adds no error entries.
              if (base.ModuleView.DetBufferSize != null && base.ModuleView.DetBufferSize > 0)
              {
              // Each index gets a group DevError{i} holding four read-only fields, so a size of 3
              // yields DevError0 through DevError2.
              for (uint i = 0; i <  base.ModuleView.DetBufferSize; i++)
                {
                  VariableDescriptorGroup item = new VariableDescriptorGroup(variables, string.Format("DevError{0}", i));
                  // The four descriptors name four parallel arrays, and the offset items below
                  // select element i of each one. For example, ModuleId2 addresses the third
                  // 16-bit element of ga_DetErrorModules.
                  IVariableDescriptor Module = new RawVariableDescriptor(string.Format("ModuleId{0}", i), BaseType.UInt16, "ga_DetErrorModules")
                  {
                     WriteAccess = VariableWriteAccess.None
                  };
                  IVariableDescriptor Instance = new RawVariableDescriptor(string.Format("InstanceId{0}", i), BaseType.UInt8, "ga_DetErrorInstances")
                  {
                     WriteAccess = VariableWriteAccess.None
                  };
                  IVariableDescriptor Api = new RawVariableDescriptor(string.Format("ApiId{0}", i), BaseType.UInt8, "ga_DetErrorApis")
                  {
                     WriteAccess = VariableWriteAccess.None
                  };
                  IVariableDescriptor Error = new RawVariableDescriptor(string.Format("ErrorId{0}", i), BaseType.UInt8, "ga_DetErrorErrors")
                  {
                     WriteAccess = VariableWriteAccess.None
                  };

                  Module.Offset.Add(new OffsetItem(BaseType.UInt16)
                  {
                    Count = i
                  });
                  Instance.Offset.Add(new OffsetItem(BaseType.UInt8)
                  {
                    Count = i
                  });
                  Api.Offset.Add(new OffsetItem(BaseType.UInt8)
                  {
                    Count = i
                  });
                  Error.Offset.Add(new OffsetItem(BaseType.UInt8)
                  {
                    Count = i
                  });

                  item.AddVariableDescriptor(Module);
                  item.AddVariableDescriptor(Instance);
                  item.AddVariableDescriptor(Api);
                  item.AddVariableDescriptor(Error);
                  // The finished entry group is nested under the tracer's top-level group.
                  variables.AddVariableDescriptorGroup(item);
                }
              }
            }
        }

        protected override bool ValidateInternal()
        {
            // Sizes up to 65535 pass, and a null size also passes because the comparison is false.
            // ModuleView is read without a null check, so this step requires a settings view.
            if (base.ModuleView.DetBufferSize > 0xFFFF)
            {
                // Submitting the message reports the error to the user, and returning false fails
                // validation.
                new InvalidBufferSizeMessage().Submit();
                return false;
            }
            return true;
        }

        protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
        {
            try
            {
                // The header is built from the current settings view and handed to Save. Its
                // defines are added while it is being saved.
                IGeneratedCodeFile codeFile = new ConfigurationCompileUnit(base.ModuleView, this);
                this.Save(codeFile);
            }
            catch
            {
                // Any exception while building or saving the header is turned into a false result
                // instead of being propagated.
                return false;
            }
            return true;
        }

    }
}
