/*
 * Generates the EcuM_InitList C source that defines the four EcuM driver init callouts, each
 * calling the init function of every module in the matching configured init list. OnFileSaving
 * sets the file header and the EcuM.h include, then calls AddInitListFunction once per list. That
 * method adds the function definition, a header include per module and one call per item. The
 * module map decides whether a call gets an argument: a mapped module's call receives 0 typed as a
 * pointer to its config type, while unmapped or null-mapped modules are called with no argument.
 */
using System.CodeDom;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.CompileUnits;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.CompileUnits
{
    /// <summary>
    /// Its content is built in OnFileSaving from the configuration handed to the constructor.
    /// </summary>
    internal class EcumInitListCodeFile : GeneratedSourceFile
    {
        /// <summary>
        /// Mapping of BSW module ID to its parameters needed for the init functions (if required)
        /// </summary>
        private readonly Dictionary<string, InitParameterInfo> parametersForInitFunctions = new Dictionary<string, InitParameterInfo>
        {
            {"Adc",    new InitParameterInfo(true, "Adc_ConfigType",     false, "ConfigPtr")},
            {"Can",    new InitParameterInfo(true, "Can_ConfigType",     false, "Config")},
            {"CanIf",  new InitParameterInfo(true, "uint8",              false, "ConfigPtr")},
            {"CanNm",  new InitParameterInfo(true, "CanNm_ConfigType",   true,  "cannmConfigPtr")},
            {"CanSM",  new InitParameterInfo(true, "CanSM_ConfigType",   false, "ConfigPtr")},
            {"Com",    new InitParameterInfo(true, "Com_ConfigType",     false, "config")},
            {"Dem",    null},
            {"Fls",    new InitParameterInfo(true, "Fls_ConfigType",     false, "ConfigPtr")},
            {"FrIf",   new InitParameterInfo(true, "FrIf_ConfigType",    false, "FrIf_ConfigPtr")},
            {"Fr",     new InitParameterInfo(true, "Fr_ConfigType",      false, "Fr_ConfigPtr")},
            {"FrNm",   new InitParameterInfo(false, "FrNm_ConfigType",   true,  "nmConfigPtr")},
            {"FrSm",   new InitParameterInfo(true, "FrSm_ConfigType",    false, "FrSm_ConfigPtr")},
            {"FrTp",   null},
            {"Gpt",    new InitParameterInfo(true, "Gpt_ConfigType",     false, "configPtr")},
            {"Icu",    new InitParameterInfo(true, "Icu_ConfigType",     false, "ConfigPtr")},
            {"IpduM",  new InitParameterInfo(true, "IpduM_ConfigType",   false, "config")},
            {"Lin",    new InitParameterInfo(true, "Lin_ConfigType",     false, "Config")},
            {"LinIf",  new InitParameterInfo(true, "void",               false, "ConfigPtr")},
            {"LinSM",  new InitParameterInfo(true, "void",               false, "ConfigPtr")},
            {"LinTp",  new InitParameterInfo(true, "LinTp_ConfigType",   false, "ConfigPtr")},
            {"Mcu",    new InitParameterInfo(true, "Mcu_ConfigType",     false, "ConfigPtr")},
            {"PduR",   new InitParameterInfo(true, "PduR_PBConfigType",  false, "ConfigPtr")},
            {"Port",   new InitParameterInfo(true, "Port_ConfigType",    false, "ConfigPtr")},
            {"Pwm",    new InitParameterInfo(true, "Pwm_ConfigType",     false, "ConfigPtr")},
            {"Spi",    new InitParameterInfo(true, "Spi_ConfigType",     false, "ConfigPtr")},
            {"WdgM",   new InitParameterInfo(true, "WdgM_ConfigType",    false, "ConfigPtr")},
            {"Wdg",    new InitParameterInfo(true, "Wdg_ConfigType",     false, "ConfigPtr")},
            {"Dap",    null}
        };

        #region Construction

        /// <summary>
        /// Hands the name EcuM_InitList and the generator to the base class and keeps the
        /// configuration for OnFileSaving.
        /// </summary>
        public EcumInitListCodeFile(ICodeGenerator generator, IEcumCodeConfiguration configuration)
            : base("EcuM_InitList", generator)
        {
            this.configuration = configuration;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Describes one init parameter as a pointer: TargetIsConst makes the pointed-to type const
        /// and PointerIsConst makes the pointer itself const, so CanNm yields a const pointer to a
        /// const CanNm_ConfigType, while FrNm yields a const pointer to a non-const
        /// FrNm_ConfigType.
        /// </summary>
        private class InitParameterInfo
        {
            /// <summary>
            /// The argument order matches the map columns: target const, type name, pointer const,
            /// parameter name.
            /// </summary>
            public InitParameterInfo(bool targetIsConst, string typeName, bool pointerIsConst, string parameterName)
            {
                PointerIsConst = pointerIsConst;
                TargetIsConst = targetIsConst;
                TypeName = typeName;
                ParameterName = parameterName;
            }

            public bool PointerIsConst { get; private set; }

            public bool TargetIsConst { get; private set; }

            public string TypeName { get; private set; }

            public string ParameterName { get; private set; }
        }

        private readonly IEcumCodeConfiguration configuration;

        #endregion

        #region GeneratedSourceFile overrides

        protected override void OnFileSaving()
        {
            GeneratedCodeFile.FileHeaderComment.Description = "This file contains the init functions for basic software modules.";
            GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement("EcuM.h"));

            // One declaration of a pointer to a const EcuM_ConfigType named ConfigPtr, shared by
            // the three callouts that take a parameter.
            var configPtrDeclaration = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(new CCodeTypeReference("EcuM_ConfigType")) { DestinationIsConst = true }, "ConfigPtr")
            {
                Comment = "Pointer to the EcuM post-build configuration which contains pointers to all other BSW module post-build configurations."
            };

            // The zero callout is passed no parameter declarations and so takes no ConfigPtr,
            // unlike the other three.
            AddInitListFunction("EcuM_AL_DriverInitZero", "This callout shall provide driver initialization and other hardware-related startup\r\nactivities for loading the post-build configuration data. Beware: Here only pre-compile\r\nand link-time configurable modules may be used.", 
                configuration.InitListZero);

            AddInitListFunction("EcuM_AL_DriverInitOne", "This callout shall provide driver initialization and other hardware-related startup\r\n activities in case of a power on reset.",
                configuration.InitListOne, configPtrDeclaration);

            AddInitListFunction("EcuM_AL_DriverInitTwo", "This callout shall provide driver initialization of drivers which need OS and do not need\r\n to wait for the NvM_ReadAll job to finish.",
                configuration.InitListTwo, configPtrDeclaration);

            AddInitListFunction("EcuM_AL_DriverInitThree", "This callout shall provide driver initialization of drivers which need OS and need to wait\r\n for the NvM_ReadAll job to finish.",
                 configuration.InitListThree, configPtrDeclaration);

        }

        /// <summary>
        /// Adds one function definition named name and, for every item in order, an include of the
        /// module header, a call to the item's init function and a declaration of that function;
        /// the params array becomes the function's parameter list.
        /// </summary>
        private void AddInitListFunction(string name, string comment, IEnumerable<IEcumInitListItem> initListItems, params CCodeVariableDeclarationStatement[] parameters)
        {
            var func = new CCodeFunctionDefinitionStatement(name, parameters)
            {
                Comment = comment
            };
            // The definition is added before the items are processed, so an empty list still
            // yields the function, just without any calls.
            GeneratedCodeFile.FunctionDefinitions.Add(func);
            foreach (IEcumInitListItem item in initListItems)
            {
                // Each item adds ModuleID plus .h, for example Can.h, so a module that appears in
                // several lists or twice in one list has Add called again for its header.
                GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement(item.ModuleID + ".h"));
                var invoke = func.AddFunctionCall(item.FunctionName);
                var decl = new CCodeFunctionDeclarationStatement(item.FunctionName) {EnableFunctionHeaderComment = false};
                InitParameterInfo info;
                // Both a missing key and a null entry such as Dem, FrTp or Dap skip this block,
                // leaving the call and the declaration without parameters.
                if (parametersForInitFunctions.TryGetValue(item.ModuleID, out info) && info != null)
                {
                    var type = new CCodePointerTypeDeclarationStatement(new CCodeTypeReference(info.TypeName)) { DestinationIsConst = info.TargetIsConst };
                    var param = new CCodeVariableDeclarationStatement(type, info.ParameterName) {IsConst = info.PointerIsConst};
                    decl.Parameters.Add(param);
                    // The call's argument is the value 0 typed as the same pointer type as the
                    // declared parameter, e.g. a pointer to const Adc_ConfigType for Adc.
                    invoke.Parameters.Add(new CCodePrimitiveExpression(0, type));
                }
            }
        }

        #endregion
    }
}
