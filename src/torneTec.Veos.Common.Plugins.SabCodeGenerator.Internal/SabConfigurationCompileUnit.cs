using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.Utilities;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Properties;

namespace torneTec.Veos.Common.Plugins.SabCodeGenerator.Internal
{
    /// <summary>
    /// This class represents the Sab_Cfg.h file
    /// </summary>
    public class SabConfigurationCompileUnit : GeneratedHeaderFile
    {
        #region Private Constants

        /// <summary>
        /// Name of standard simulator types file.
        /// </summary>
        private const string StdTypesFileReference = @"Std_Types.h";

        /// <summary>
        /// Define name of Sab_Cfg_Autostart flag.
        /// </summary>
        private const string SabAutostartDefineName = @"SAB_AUTOSTART"; 

        /// <summary>
        /// Define name of Sab_Cfg_StartupFunction.
        /// </summary>
        private const string SabStartupFunctionDefineName = @"SAB_AUTOSTART_FUNCTION";

        /// <summary>
        /// Define name of Sab_cfg_ShutdownFunction.
        /// </summary>
        private const string SabShutdownFunctionDefineName = @"SAB_SHUTDOWN_FUNCTION";

        /// <summary>
        /// Define name to indicate the availability of a ECUM Shutdown function.
        /// </summary>
        private const string SabShutdownFunctionAvailableDefineName = @"SAB_SHUTDOWN_FUNCTION_AVAILABLE";

        /// <summary>
        /// TRUE value constant.
        /// </summary>
        private const string TrueConstant = @"TRUE";

        /// <summary>
        /// FALSE value constant.
        /// </summary>
        private const string FalseConstant = @"FALSE";

        /// <summary>
        /// Name of ECUM Service reference.
        /// </summary>
        private const string SabEcumServiceName = @"SAB_ECUM";

        #endregion

        #region Fields

        /// <summary>
        /// Simulator Abstraction.
        /// </summary>
        private readonly ISimulatorAbstraction simulatorAbstraction;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="SabConfigurationCompileUnit"/>
        /// for the specified code generator instance.
        /// </summary>
        /// <param name="simulatorAbstraction">
        /// Simulator Abstraction.
        /// </param>
        /// <param name="codeGenerator">
        /// The <see cref="SabCodeGenerator"/> instance
        /// that has created this code generation unit. 
        /// </param>
        public SabConfigurationCompileUnit(ISimulatorAbstraction simulatorAbstraction,
            SabCodeGenerator codeGenerator)
            : base(@"Sab_Cfg", codeGenerator) 
        {
            // Not checked for null here. A null abstraction only fails later, in OnFileSaving.
            this.simulatorAbstraction = simulatorAbstraction;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Overridden method to generate code on saving.
        /// </summary>
        protected override void OnFileSaving()
        {
            // The define values below (TRUE, FALSE, STD_ON, STD_OFF) are not defined in this file.
            // They are left to this included header, so the include has to stay.
            GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement(StdTypesFileReference));
            // AutomaticStartup is true unless SabAutostart was explicitly set to false. For
            // example, an unset flag gives "#define SAB_AUTOSTART TRUE".
            GeneratedCodeFile.Defines.Add(new CCodeDefineStatement(SabAutostartDefineName, GetTrueFalseValue(simulatorAbstraction.AutomaticStartup), Resources.Sab_AutoStart_CodeComment));
            // The name is emitted verbatim and not checked again here. Only a name that passed
            // PerformValidation yields a usable define.
            GeneratedCodeFile.Defines.Add(new CCodeDefineStatement(SabStartupFunctionDefineName, simulatorAbstraction.StartupFunction.ToCodeExpression(), Resources.Sab_StartupFunction_CodeComment));
            // The availability flag is always emitted, as STD_ON or STD_OFF, so C code can test it
            // with #if even when no shutdown name exists.
            GeneratedCodeFile.Defines.Add(new CCodeDefineStatement(SabShutdownFunctionAvailableDefineName, (simulatorAbstraction.HasShutdownFunction ? "STD_ON" : "STD_OFF").ToCodeExpression(), Resources.Sab_ShutdownFunctionAvailable_CodeComment));
            // SAB_SHUTDOWN_FUNCTION is defined only in the STD_ON case. C code must reference it
            // only under that condition.
            if (simulatorAbstraction.HasShutdownFunction)
            {
                GeneratedCodeFile.Defines.Add(new CCodeDefineStatement(SabShutdownFunctionDefineName, simulatorAbstraction.ShutdownFunction.ToCodeExpression(), Resources.Sab_ShutdownFunction_CodeComment));
            }
        }

        /// <summary>
        /// Gets the code expression to express a true or false value.
        /// </summary>
        /// <param name="onOffValue">
        /// The true or false value to convert into a code expression.
        /// </param>
        /// <returns>
        /// A <see cref="ICCodeExpression"/> representing either a
        /// true or false code expression depending on the input value.
        /// </returns>
        private ICCodeExpression GetTrueFalseValue(bool onOffValue)
        {
            // Symbol names are emitted rather than 1 or 0. For example, false gives the expression
            // FALSE.
            string constantName = onOffValue ? TrueConstant : FalseConstant;
            return constantName.ToCodeExpression();
        }
        #endregion
    }
}
