/*
 * Generates the EcuM_Rte header, which includes the configured RTE interface header under a
 * comment and defines EcuM_Rte_Switch as the configured RTE mode switch API name.
 */
using System.CodeDom;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.CompileUnits
{
    internal class EcumRteCodeHeader : GeneratedHeaderFile
    {
        private IEcumRteConfiguration configuration;

        public EcumRteCodeHeader(ICodeGenerator generator, IEcumRteConfiguration configuration)
            : base("EcuM_Rte", generator)
        {
            this.configuration = configuration;
        }

        protected override void OnFileSaving()
        {
            GeneratedCodeFile.FileHeaderComment.Description = "This file contains the ECU State Manager interface to the RTE.";

            ((ICCodeStatementCollection)GeneratedCodeFile.Includes).Add(new CCodeCommentStatement("Include interface to RTE."));
            GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement(configuration.HeaderFile));

            // RteSwitch is written as the define's value unchanged, so an empty or misspelled name
            // reaches the header as is; HeaderFile above is likewise used verbatim.
            GeneratedCodeFile.AddDefine("EcuM_Rte_Switch", configuration.RteSwitch, "Defines the RTE API function that must be called by EcuM to signal a mode switch event to the RTE.");
        }
    }

}
