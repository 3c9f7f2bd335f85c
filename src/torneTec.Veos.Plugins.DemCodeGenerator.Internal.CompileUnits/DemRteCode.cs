/*
 * Builds the generated header Dem_Rte_generated, which includes the RTE header of the DEM's BSW
 * component; the content is filled in OnFileSaving, not in the constructor.
 */
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;

namespace torneTec.Veos.Plugins.DemCodeGenerator.Internal.CompileUnits
{
    class DemRteCode : GeneratedHeaderFile
    {
        private IDem myDem;
        public DemRteCode(ICodeGenerator generator, IDem myDem)
            : base("Dem_Rte_generated", generator)
        {
            this.myDem = myDem;
        }
        protected override void OnFileSaving()
        {
            base.GeneratedCodeFile.FileHeaderComment.Description = "This file contains the Diagnostic Event Manager interface to the RTE.";
            base.GeneratedCodeFile.Includes.Add(new CCodeCommentStatement("Include interface to RTE."));
            // The name is read at save time from the DEM general settings; for example, a
            // component name "Dem" yields the include "Rte_Dem.h".
            base.GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement("Rte_" + myDem.DemGeneral.DemRteBswCompName + ".h"));
        }
    }
}
