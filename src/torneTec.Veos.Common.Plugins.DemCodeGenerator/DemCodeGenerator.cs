/*
 * Plugs the DEM into the code generation framework: it builds a module view over the DEM
 * configuration, then writes the generated files from that view.
 */
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.Miscellaneous;
using torneTec.Veos.Common.Libraries.BuilderTypes.TargetSpecification;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Miscellaneous;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Internal.CompileUnits;
using torneTec.Veos.Plugins.DemCodeGenerator.Internal.CompileUnits;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Plugins.DemCodeGenerator
{
    [CodeGenerationProvider(typeof(IDem), "DiagnosticEventManager")]
    public class DemCodeGenerator : CodeGeneratorBase<IDem>
    {
        protected override IDem CreateModuleViewInternal()
        {
            // Looks up the DEM configuration by the definition reference held in the generator
            // properties.
            IDem moduleConfig = this.Configuration.GetModuleConfigurationByDefinitionReference<IDem>(this.Properties.ModuleConfigurationDefinitionReference, false);
            // No matching configuration yields no view rather than an exception.
            if (null == moduleConfig)
                return null;
            IDem moduleView = new Dem(moduleConfig);
            return moduleView;
        }

        /// <summary>
        /// Contributes no variables to the group.
        /// </summary>
        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        {
        }

        protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
        {
            // Config and callback files are written on every run, before the optional RTE header.
            IGeneratedCodeFile configFile = new DemConfig(this, this.ModuleView);
            IGeneratedCodeFile callbackFile = new DemCallback(this, this.ModuleView);
            Save(configFile);
            Save(callbackFile);
            // The RTE header includes Rte_<name>.h, so it is written only when a component name is
            // set; for example "Dem" gives Rte_Dem.h, while a blank name would give Rte_.h.
            if (!string.IsNullOrWhiteSpace(this.ModuleView.DemGeneral.DemRteBswCompName))
            {
                IGeneratedCodeFile demRteCode = new DemRteCode(this, this.ModuleView);

                Save(demRteCode);
            }


            // Reports success regardless of which files were written.
            return true;
        }

        protected override bool ValidateInternal()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
