/*
 * Renders a complete ASAP2 description skeleton: a header comment, the version line, then a
 * PROJECT holding one MODULE. The MODULE holds the common, parameter and record layout sections,
 * each rendered by a new Asap2ModCommon, Asap2ModPar or Asap2RecordLayouts instance and appended
 * as a string. The text is built by appending in order, so each nested block must be written
 * between the begin and end lines of its parent. The project and the module share one name, made
 * into a valid identifier once in the constructor.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates {
    using System;
    using torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal;
    using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    #line 1 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2DefaultTemplate.tt"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "10.0.0.0")]
    public class Asap2DefaultTemplate : Asap2DefaultTemplateBase {
        /// <summary>
        /// Already passed through MakeIdentifierValid, so the PROJECT and MODULE headers carry the
        /// same identifier.
        /// </summary>
        string name;
#line hidden
        public virtual string TransformText() {
            this.Write("/******************************************************************************\r\n *\r\n * Default ASAP2 Template.\r\n *\r\n * (c) Copyright 2012, torneTec GmbH. All rights reserved.\r\n *\r\n *****************" +
                    "*************************************************************/\r\n\r\nASAP2_VERSION  1 31   /* Version 1.31 */\r\n\r\n/begin PROJECT ");
            
            #line 8 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2DefaultTemplate.tt"
            this.Write(this.name);
            
            #line default
            #line hidden
            this.Write(" \"\"\r\n\r\n  /begin HEADER \"\"\r\n  /end   HEADER\r\n\r\n  /begin MODULE ");
            
            #line 15 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2DefaultTemplate.tt"
            this.Write(this.name);
            
            #line default
            #line hidden
            this.Write(" \"\"\r\n");
            
            #line 16 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2DefaultTemplate.tt"
            // Each section is rendered by its own new instance, and the string it returns is
            // appended inside the open MODULE.
            this.Write(new Asap2ModCommon().TransformText());
            
            #line default
            #line hidden
            // The MOD_COMMON text ends without a line break, so this one starts the next section
            // on its own line.
            this.Write("\r\n");
            
            #line 17 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2DefaultTemplate.tt"
            this.Write(new Asap2ModPar().TransformText());
            
            #line default
            #line hidden
            this.Write("\r\n");
            
            #line 18 "C:\ws_user\Msg001\MAVEN\Common\Components.Templates\Components.VariableDescriptionH\A2lEtGenerator\Asap2DefaultTemplate.tt"
            this.Write(new Asap2RecordLayouts().TransformText());
            
            #line default
            #line hidden
            // Closes the module and project opened above; any section added to the module must be
            // written before this line.
            this.Write("  /end MODULE\r\n/end PROJECT\r\n\r\n");
            return this.GenerationEnvironment.ToString();
        }
        
        #line hidden
        
        internal Asap2DefaultTemplate(string name)
        {
            // Sanitizing here rather than at each use keeps both written names identical.
            this.name = Asap2Helpers.MakeIdentifierValid(name);
        }
    }
    
    #line default
    #line hidden
}
