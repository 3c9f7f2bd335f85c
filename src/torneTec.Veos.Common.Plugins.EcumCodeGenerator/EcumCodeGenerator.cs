/*
 * Registers the EcuM code generator for the IEcuM definition and runs its steps through
 * CodeGeneratorBase overrides. CreateModuleViewInternal finds the module configuration, caches the
 * user count and builds the EcumConfiguration view. ValidateInternal runs that view's Validate.
 * GetAccessibleVariablesInternal describes the EcuM C variables by name, type and access, and
 * StartCodeGenerationInternal writes the generated files. The request arrays are sized from the
 * cached user count, so if the view is not created first they get zero elements.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.CompileUnits;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Properties;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator
{
    [CodeGenerationProvider(typeof(IEcuM), "EcuM")]
    public class EcumCodeGenerator : CodeGeneratorBase<IEcumConfiguration>
    {
        /// <summary>
        /// Cached by CreateModuleViewInternal and used as the element count of the run-request and
        /// post-run-request arrays. It stays 0 if no configuration was found.
        /// </summary>
        private uint numberOfEcuMUsers;

        protected override IEcumConfiguration CreateModuleViewInternal()
        {
            var configuration = Configuration.GetModuleConfigurationByDefinitionReference<IEcuM>(Properties.ModuleConfigurationDefinitionReference, false);
            // A missing configuration yields a null module view instead of an exception, and the
            // cached user count is left unchanged.
            if (null == configuration)
            {
                return null;
            }
            // The count is cast to uint for the array descriptors below.
            numberOfEcuMUsers = (uint)configuration.EcuMConfiguration.EcuMUserConfig.Count;
            return new Internal.ModuleView.EcumConfiguration(configuration);
        }

        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        {
            // CurrentState and NextMode carry symbol tables, so their raw values map to state and
            // mode names.
            variables.AddVariableDescriptor(CreateEcuMCurrentStateVariable());
            variables.AddVariableDescriptor(CreateEcuMNextModeVariable());

            var numberRr = new RawVariableDescriptor(Resources.NumberRunRequestsVariableName, BaseType.UInt32, "EcuM_CurrentNumberOfRunRequests")
            {
                WriteAccess = VariableWriteAccess.Read,
                Description = Resources.NumberRunRequestsVariableDescription
            };

            variables.AddVariableDescriptor(numberRr);

            // An array of numberOfEcuMUsers UInt32 elements mapped to EcuM_RunRequests; for
            // example, three configured users give three elements.
            var varRr = new RawVariableDescriptor(Resources.RunRequestsVariableName, BaseType.UInt32, "EcuM_RunRequests", numberOfEcuMUsers)
            {
                WriteAccess = VariableWriteAccess.Read,
                Description = Resources.RunRequestsVariableDescription
            };

            varRr.Offset.Add(new OffsetItem(BaseType.UInt32));
            variables.AddVariableDescriptor(varRr);

            // The post-run variables are listed only when the code configuration has at least one
            // user. The test uses the view's Users list, while the array length comes from the
            // cached count.
            if (ModuleView.CodeConfiguration.Users.Count > 0)
            {
                var varNumberPr = new RawVariableDescriptor(Resources.NumberPostRunRequestsVariableName, BaseType.UInt32, "EcuM_CurrentNumberOfPostRunRequests")
                {
                    WriteAccess = VariableWriteAccess.Read,
                    Description = Resources.NumberPostRunRequestsVariableDescription
                };

                variables.AddVariableDescriptor(varNumberPr);
               
                var varPr = new RawVariableDescriptor(Resources.PostRunRequestsVariableName, BaseType.UInt32, "EcuM_PostRunRequests", numberOfEcuMUsers)
                {
                    WriteAccess = VariableWriteAccess.Read,
                    Description = Resources.PostRunRequestsVariableDescription
                };

                variables.AddVariableDescriptor(varPr);
            }

            // EcuM_OsApplicationMode is always listed, as are the state, mode and run-request
            // variables.
            var varResult = new RawVariableDescriptor(Resources.ApplicationModeVariableName, BaseType.UInt32, "EcuM_OsApplicationMode")
            {
                WriteAccess = VariableWriteAccess.Read,
                Description = Resources.ApplicationModeVariableDescription
            };
            variables.AddVariableDescriptor(varResult);
        }

        /// <summary>
        /// Describes a read-only UInt32 EcuM_CurrentState with named values. The high nibble groups
        /// them: 0x1x startup, 0x2x wakeup, 0x3x run, 0x4x shutdown, then 0x50 sleep, 0x80 off and
        /// 0x90 reset.
        /// </summary>
        private static RawVariableDescriptor CreateEcuMCurrentStateVariable()
        {
            var variableDescriptor = new RawVariableDescriptor(Resources.CurrentStateVariableName, BaseType.UInt32, "EcuM_CurrentState")
            {
                WriteAccess = VariableWriteAccess.Read,
                Description = Resources.CurrentStateVariableDescription,
                ReadableName = "CurrentState"
            };

            var scaling = new SymbolBaseScaling("EcuM_CurrentStateScaling");
            scaling.AddNewSymbol("STARTUP", 0x10);
            scaling.AddNewSymbol("STARTUP_ONE", 0x11);
            scaling.AddNewSymbol("STARTUP_TWO", 0x12);
            scaling.AddNewSymbol("WAKEUP", 0x20);
            scaling.AddNewSymbol("WAKEUP_ONE", 0x21);
            scaling.AddNewSymbol("WAKEUP_VALIDATION", 0x22);
            scaling.AddNewSymbol("WAKEUP_REACTION", 0x23);
            scaling.AddNewSymbol("WAKEUP_TWO", 0x24);
            scaling.AddNewSymbol("WAKEUP_WAKESLEEP", 0x25);
            scaling.AddNewSymbol("WAKEUP_TTII", 0x26);
            scaling.AddNewSymbol("RUN", 0x30);
            scaling.AddNewSymbol("APP_RUN", 0x32);
            scaling.AddNewSymbol("APP_POST_RUN", 0x33);
            scaling.AddNewSymbol("SHUTDOWN", 0x40);
            scaling.AddNewSymbol("PREP_SHUTDOWN", 0x44);
            scaling.AddNewSymbol("GO_SLEEP", 0x49);
            scaling.AddNewSymbol("GO_OFF_ONE", 0x4D);
            scaling.AddNewSymbol("GO_OFF_TWO", 0x4E);
            scaling.AddNewSymbol("SLEEP", 0x50);
            scaling.AddNewSymbol("OFF", 0x80);
            scaling.AddNewSymbol("RESET", 0x90);
            variableDescriptor.Scaling = scaling;
            // Names the default for values that are not in the table, for example 0x31 or 0x00.
            scaling.DefaultValueName = "INVALID_STATE";


            return variableDescriptor;
        }

        /// <summary>
        /// EcuM_NextMode is the only descriptor in this generator with Write access; all others are
        /// read-only. Its modes are numbered 0x01 to 0x06.
        /// </summary>
        private static RawVariableDescriptor CreateEcuMNextModeVariable()
        {
            var variableDescriptor = new RawVariableDescriptor(Resources.NextModeVariableName, BaseType.UInt32, "EcuM_NextMode")
            {
                WriteAccess = VariableWriteAccess.Write,
                Description = Resources.NextModeVariableDescription,
                ReadableName = "NextMode"
            };
            var scaling = new SymbolBaseScaling("EcuM_NextModeScaling");
            scaling.AddNewSymbol("POST_RUN", 0x01);
            scaling.AddNewSymbol("RUN", 0x02);
            scaling.AddNewSymbol("SHUTDOWN", 0x03);
            scaling.AddNewSymbol("SLEEP", 0x04);
            scaling.AddNewSymbol("STARTUP", 0x05);
            scaling.AddNewSymbol("WAKE_SLEEP", 0x06);
            scaling.DefaultValueName = "INVALID";
            variableDescriptor.Scaling = scaling;
            return variableDescriptor;
        }

        /// <summary>
        /// Always writes the configuration header and the init-list file, and adds the RTE header
        /// only when RteAvailable is set. Each file is saved right after it is built, and the
        /// method always returns true.
        /// </summary>
        protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
        {
            IGeneratedCodeFile stdDefFile = new EcumCfgCodeHeader(this, ModuleView.CodeConfiguration);
            Save(stdDefFile);

            IGeneratedCodeFile initListCodeFile = new EcumInitListCodeFile(this, ModuleView.CodeConfiguration);
            Save(initListCodeFile);

            if (ModuleView.CodeConfiguration.RteAvailable)
            {
                IGeneratedCodeFile rteHeaderFile = new EcumRteCodeHeader(this, ModuleView.RteConfiguration);
                Save(rteHeaderFile);
            }
            return true;
        }

        /// <summary>
        /// Maps a validation failure to false. Only EcumCodeGeneratorException is caught, so other
        /// exceptions from Validate propagate, and warnings submitted without a throw still give
        /// true.
        /// </summary>
        protected override bool ValidateInternal()
        {
            try
            {
                ModuleView.Validate();
                return true;
            }
            catch (Exceptions.EcumCodeGeneratorException)
            {
                return false;
            }
        }
    }
}
