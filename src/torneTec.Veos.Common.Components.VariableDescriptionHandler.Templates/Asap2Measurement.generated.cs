/*
 * Renders one ASAP2 MEASUREMENT block for a single variable descriptor. The name, data type, range
 * limits and address text come from Asap2Helpers. The conversion method name uses the same choice
 * as Asap2ComputationMethod, so it refers to that block. The fixed fields are written in their
 * labelled order, followed by two optional lines: ARRAY_SIZE for arrays and READ_WRITE for
 * write-only variables.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates {
    using System.Globalization;
    using System;
    using torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal;
    using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "10.0.0.0")]
    public class Asap2Measurement : Asap2MeasurementBase {
        IVariableDescriptor variableDescriptor;
#line hidden
        public virtual string TransformText() {
            this.Write("    /begin MEASUREMENT\r\n      /* Name                   */      ");
            
            #line 8 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
            // Must equal the name Asap2Group lists for this variable, since both apply
            // MakeIdentifierValid to ReadableName.
            this.WriteLine(Asap2Helpers.MakeIdentifierValid(variableDescriptor.ReadableName));
            
            #line default
            #line hidden
            this.Write("      /* Long identifier        */      \"\"\r\n      /* Data type              */      ");
            
            #line 10 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
            this.WriteLine(Asap2Helpers.GetDataTypeName(variableDescriptor.DataType));
            
            #line default
            #line hidden
            this.Write("      /* Conversion method      */      ");
            
            #line 11 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
            // Kept identical to the selection in Asap2ComputationMethod so this reference names
            // the COMPU_METHOD block rendered for the same descriptor.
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
            this.Write("      /* Resolution (Not used)  */      0\r\n      /* Accuracy (Not used)    */      0" +
                    "\r\n      /* Lower limit            */      ");
            
            #line 13 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
            // Both limits span the whole range of the data type as given by the helpers, not a
            // range set for the individual variable.
            this.WriteLine(Asap2Helpers.GetMinimumDataTypeValueAsString(variableDescriptor.DataType));
            
            #line default
            #line hidden
            this.Write("      /* Upper limit            */      ");
            
            #line 14 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
            this.WriteLine(Asap2Helpers.GetMaximumDataTypeValueAsString(variableDescriptor.DataType));
            
            #line default
            #line hidden
            this.Write("      /* Ecu address            */      ECU_ADDRESS ");
            
            #line 15 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
            this.WriteLine(Asap2Helpers.GetAddressPlaceHolder(variableDescriptor));
            
            #line default
            #line hidden

#line 16 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
// A size of 0 or 1 writes no ARRAY_SIZE line, so the variable is described as a scalar; a size of
// 4 writes ARRAY_SIZE 4.
if (variableDescriptor.ArraySize > 1)
{
            
            #line default
            #line hidden
            this.Write("      /* Array size             */      ARRAY_SIZE ");
            
            #line 18 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
            // InvariantCulture keeps the number free of culture-specific formatting in the output.
            this.WriteLine(variableDescriptor.ArraySize.ToString(CultureInfo.InvariantCulture));
            
            #line default
            #line hidden
            
            #line 19 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
}
            
            #line default
            #line hidden

#line 20 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
// Only WriteOnly adds READ_WRITE; ReadAndWrite and any other access value leave the measurement
// without it.
if (variableDescriptor.WriteAccess == VariableWriteAccess.WriteOnly)
{
            
            #line default
            #line hidden
            this.Write("      /* Write Access granted   */      READ_WRITE \r\n");
            
            #line 22 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2Measurement.tt"
}
            
            #line default
            #line hidden
            this.Write("    /end MEASUREMENT\r\n\r\n");
            return this.GenerationEnvironment.ToString();
        }
        
        /// <summary>
        /// The descriptor is not checked here; a null value fails at the first property read in
        /// TransformText.
        /// </summary>
        internal Asap2Measurement(IVariableDescriptor variableDescriptor)
        {
            this.variableDescriptor = variableDescriptor;
        }
    }
    
    #line default
    #line hidden
}
