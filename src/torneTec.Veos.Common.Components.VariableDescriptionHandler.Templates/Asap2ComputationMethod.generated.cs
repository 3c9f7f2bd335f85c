/*
 * Renders one ASAP2 COMPU_METHOD block for a variable descriptor: text is appended through Write
 * and WriteLine and returned from GenerationEnvironment. The internal constructor only stores the
 * descriptor and TransformText reads it, so a null descriptor fails there rather than at
 * construction. The method name written here must match the conversion method name
 * Asap2Measurement writes for the same descriptor, and both use the same scaling-or-helper choice.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates {
    using System;
    using torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal;
    using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2ComputationMethod.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "10.0.0.0")]
    public class Asap2ComputationMethod : Asap2ComputationMethodBase {
        IVariableDescriptor variableDescriptor;
#line hidden
        public virtual string TransformText() {
            this.Write("    /begin COMPU_METHOD\r\n      /* Name of CompuMethod    */      ");
            
            #line 8 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2ComputationMethod.tt"
            // A scaling name is written unchanged, without MakeIdentifierValid; without a scaling
            // the helper derives the name from the whole descriptor.
            if (variableDescriptor.Scaling != null)
            {
                this.WriteLine(variableDescriptor.Scaling.Name);
            }
            else
            {
                this.WriteLine(Asap2Helpers.GetCompuMethodName(this.variableDescriptor));
            }
            
            #line default
            #line hidden
            this.Write("      /* Long identifier        */      \"\"\r\n      /* Conversion Type        */      RAT" +
                    "_FUNC\r\n      /* Format                 */      \"");
            
            #line 14 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2ComputationMethod.tt"
            this.Write(Asap2Helpers.GetFormatString(variableDescriptor));
            
            #line default
            #line hidden
            // COEFFS 0 1 0 0 0 1 make the rational function (a·x²+b·x+c)/(d·x²+e·x+f) the
            // identity: a value of 5 gives (0+5+0)/(0+0+1) = 5, so raw and physical values are
            // equal.
            this.Write("\"\r\n      /* Units                  */      \"\"\r\n      /* Coefficients           */     " +
                    " COEFFS 0 1 0 0 0 1 \r\n    /end COMPU_METHOD\r\n\r\n");
            return this.GenerationEnvironment.ToString();
        }
        
        internal Asap2ComputationMethod(IVariableDescriptor variableDescriptor)
        {
            this.variableDescriptor = variableDescriptor;
        }
    }
    
    #line default
    #line hidden
}
