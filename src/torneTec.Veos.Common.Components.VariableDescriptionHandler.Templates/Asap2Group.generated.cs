/*
 * Renders one ASAP2 FUNCTION block for a variable group, listing its variables and direct child
 * groups by name only. Variables are split by write access: those with ReadAndWrite go under
 * REF_CHARACTERISTIC and all others under LOC_MEASUREMENT, so each variable is listed exactly
 * once. Child groups appear only as names under SUB_FUNCTION, and their own FUNCTION blocks need
 * separate Asap2Group instances. Every name goes through MakeIdentifierValid, the same way
 * Asap2Measurement names its block, so the listed names match those blocks.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates {
    using System.Linq;
    using torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal;
    using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "10.0.0.0")]
    public class Asap2Group : Asap2GroupBase {
        /// <summary>
        /// Set once by the constructor; TransformText reads only its ReadableName, Variables and
        /// Groups.
        /// </summary>
        IVariableDescriptorGroup tree;
#line hidden
        public virtual string TransformText() {
            this.Write("    /begin FUNCTION\r\n      /* Name                   */      ");
            
            #line 8 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
            this.WriteLine(Asap2Helpers.MakeIdentifierValid(tree.ReadableName));
            
            #line default
            #line hidden
            this.Write("      /* Long identifier        */      \"\"\r\n      /begin REF_CHARACTERISTIC\r\n");
            
            #line 10 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
// With no ReadAndWrite variables the loop writes nothing, and the block keeps only its begin and
// end lines.
foreach(var v in tree.Variables.Where(item => (item.WriteAccess == VariableWriteAccess.ReadAndWrite)))
{
            
            #line default
            #line hidden
            this.Write("        ");
            
            #line 12 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
            this.WriteLine(Asap2Helpers.MakeIdentifierValid(v.ReadableName));
            
            #line default
            #line hidden
            
            #line 13 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
}
            
            #line default
            #line hidden
            this.Write("      /end REF_CHARACTERISTIC\r\n      /begin LOC_MEASUREMENT\r\n");
            
            #line 16 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
// The inverted test puts WriteOnly and every other non-ReadAndWrite access here; changing one
// filter without the other would drop or duplicate variables.
foreach(var v in tree.Variables.Where(item => (item.WriteAccess != VariableWriteAccess.ReadAndWrite)))
{
            
            #line default
            #line hidden
            this.Write("        ");
            
            #line 18 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
            this.WriteLine(Asap2Helpers.MakeIdentifierValid(v.ReadableName));
            
            #line default
            #line hidden
            
            #line 19 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
}
            
            #line default
            #line hidden
            this.Write("      /end LOC_MEASUREMENT\r\n      /begin SUB_FUNCTION\r\n");
            
            #line 22 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
// OfType skips entries of Groups that are not IVariableDescriptorGroup, and groups below the
// direct children are not listed.
foreach(var g in tree.Groups.OfType<IVariableDescriptorGroup>())
{
            
            #line default
            #line hidden
            this.Write("        ");
            
            #line 24 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
            this.WriteLine(Asap2Helpers.MakeIdentifierValid(g.ReadableName));
            
            #line default
            #line hidden
            
            #line 25 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Group.tt"
}
            
            #line default
            #line hidden
            this.Write("      /end SUB_FUNCTION\r\n    /end FUNCTION\r\n");
            return this.GenerationEnvironment.ToString();
        }
        
        /// <summary>
        /// There is no null check: a null group fails with a NullReferenceException when
        /// TransformText first reads ReadableName.
        /// </summary>
        internal Asap2Group(IVariableDescriptorGroup tree)
        {
            this.tree = tree;
        }
    }
    
    #line default
    #line hidden
}
