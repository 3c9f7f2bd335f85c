/*
 * Renders an empty ASAP2 MOD_COMMON block with an empty description string, using no fields or
 * state. The output starts with a line break and ends without one, so Asap2DefaultTemplate writes
 * the break that follows it.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates {
    using torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal;
    using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2ModCommon.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "10.0.0.0")]
    public class Asap2ModCommon : Asap2ModCommonBase {
#line hidden
        public virtual string TransformText() {
            this.Write("\r\n    /begin MOD_COMMON \"\"\r\n    /end   MOD_COMMON");
            return this.GenerationEnvironment.ToString();
        }
    }
    
    #line default
    #line hidden
}
