/*
 * Builds the Det_Cfg header from the general settings. The constructor keeps the settings view,
 * and OnFileSaving later reads it and adds one define per setting. Each switch becomes STD_ON or
 * STD_OFF, and the buffer size becomes a numeric define derived from the configured count.
 */
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.DetCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.DetCodeGenerator.Internal
{
    /// <summary>
    /// Det_Cfg header file
    /// </summary>
    internal class ConfigurationCompileUnit : GeneratedHeaderFile
    {
        /// <summary>
        /// Settings view kept from construction and read only when the defines are added.
        /// </summary>
        private readonly IDetGeneral detGeneralCfg;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationCompileUnit"/> class.
        /// </summary>
        /// <param name="moduleView">The module view.</param>
        /// <param name="generator">The generator.</param>
        public ConfigurationCompileUnit(IDetGeneral moduleView, ICodeGenerator generator)
            : base("Det_Cfg", generator)
        {
            this.detGeneralCfg = moduleView;
        }

        /// <summary>
        /// Called when the code file is saving.
        /// Adds the configuration defines.
        /// </summary>
        protected override void OnFileSaving()
        {
            base.Description = "Configuration file for the development error tracer";
            CCodeHeaderFile generatedCodeFile = base.GeneratedCodeFile;
            generatedCodeFile.Defines.Add(new CCodeDefineStatement("DET_USEPRINTF", ((this.detGeneralCfg.DetUsePrintf) ? "STD_ON" : "STD_OFF").ToCodeExpression(), "Enable or disable the submission of SAB messages, when an error is reported."));
            generatedCodeFile.Defines.Add(new CCodeDefineStatement("DET_COUNTERRORS", (this.detGeneralCfg.DetCountErrors ? "STD_ON" : "STD_OFF").ToCodeExpression(), "Enable or disable the counting of error codes, when an error is reported."));
            // DET_VENDORAPI takes its value from DetVersionApi.
            generatedCodeFile.Defines.Add(new CCodeDefineStatement("DET_VENDORAPI", (this.detGeneralCfg.DetVersionApi ? "STD_ON" : "STD_OFF").ToCodeExpression(), "Enable or disable the implementation of Det_GetVersionApi."));
            // Stays 0 when no buffer size is configured.
            long value = 0;
            if(this.detGeneralCfg.DetBufferSize != null)
            {
                // The define is the configured size plus one, so a size of 10 yields
                // DET_BUFFERSIZE 11.
                value = (long)(this.detGeneralCfg.DetBufferSize + 1);
                // A configured size of 0 becomes 1 above and is mapped back here, so null and 0
                // both produce 0.
                if (1 == value)
                {
                    value = 0;
                }
            }
            // Added after the three switches, so it is the last define in the header.
            generatedCodeFile.Defines.Add(new CCodeDefineStatement("DET_BUFFERSIZE", value.ToCodeExpression(), "The number of errors to log. If the internal buffer is full, a final error code will be set in the internal error handler."));
        }
    }
}
