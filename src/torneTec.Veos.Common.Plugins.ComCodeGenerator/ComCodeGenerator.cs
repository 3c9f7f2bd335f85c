/*
 * Plugin registered for ICom modules that builds the COM configuration view, validates it and
 * saves the generated Com module. CreateModuleViewInternal stores the view in a field that
 * ValidateInternal and StartCodeGenerationInternal both read, so those two depend on it having run
 * first. Failures while building or validating are caught and turned into a null view or a false
 * result; any messages raised by ValidationException are already submitted by then.
 */
using System;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.CompileUnits;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator
{
    [CodeGenerationProvider(typeof (ICom), "AutosarCom")]
    public class ComCodeGenerator : CodeGeneratorBase<IComConfiguration>
    {
        /// <summary>
        /// Null until CreateModuleViewInternal succeeds, and reset to null when building the view
        /// fails.
        /// </summary>
        private ComConfiguration configurationView;

        #region Overrides of CodeGeneratorBase

        protected override IComConfiguration CreateModuleViewInternal()
        {
            try
            {
                configurationView =
                    new ComConfiguration(Configuration.GetModuleConfigurationByDefinitionReference<ICom>("/torneTec_Sim/Com", true));
                configurationView.Generate();
            }
            catch (Exception)
            {
                configurationView = null;
            }
            return configurationView;
        }

        /// <summary>
        /// Exposes no variables.
        /// </summary>
        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        {
        }

        protected override bool ValidateInternal()
        {
            try
            {
                if (configurationView == null)
                {
                    // A missing view is turned into a false result by the catch below.
                    throw new ArgumentNullException();
                }
                configurationView.Validate();
                return true;
            }
            catch (Exception)
            {
                // Any exception from validation, including ValidationException, becomes false.
                return false;
            }
        }

        protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
        {
            // The file's content is produced later, when Save triggers
            // ComImplementation.OnFileSaving.
            IGeneratedCodeFile comImplementation = new ComImplementation(this, configurationView);
            Save(comImplementation);
            return true;
        }

        #endregion
    }
}
