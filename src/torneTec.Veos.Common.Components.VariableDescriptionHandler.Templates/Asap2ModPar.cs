namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "Asap2ModPar.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "10.0.0.0")]
    public class Asap2ModPar : Asap2ModParBase
    {
#line hidden
        /// <summary>
        /// Create the template output
        /// </summary>
        public virtual string TransformText()
        {
            // Writes a fixed, empty MOD_PAR block with an empty description string and CRLF line
            // endings. No template input changes this output.
            this.Write("\r\n    /begin MOD_PAR \"\"\r\n    /end   MOD_PAR\r\n");
            return this.GenerationEnvironment.ToString();
        }
    }
    #line default
    #line hidden
}
