using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.SabCodeGenerator.Messages
{
    /// <summary>
    /// This Message is submitted, when validation is performed.
    /// </summary>
    public class ValidationStartedMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates a new instance of <code>ValidationStartedMessage</code>.
        /// </summary>
        public ValidationStartedMessage()
            : base(Severity.Info)
        {
            // Info severity: this message only opens the validation context in ValidateInternal
            // and reports no problem itself.
            DialogFormat = DialogFormat.Message;
            // Module numbers and name are shared by all messages of this generator. MessageCode
            // tells them apart: 1 validation started, 2 invalid name, 3 view creation failed, 4
            // generation failed. Keep the codes distinct.
            MainModuleNumber = SabCodeGenerator.SabCodeGeneratorMainModuleNumber; 
            SubModuleNumber = SabCodeGenerator.SabCodeGeneratorSubModuleNumber;
            ModuleName = SabCodeGenerator.SabCodeGeneratorModuleName;
            MessageCode = 1; 
        }
    }

    /// <summary>
    /// This Message is submitted, when invalid function name is entered.
    /// </summary>
    public class InvalidFunctionNameMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates a new instance of <code>InvalidFunctionNameMessage</code>.
        /// </summary>
        /// <param name="functionName">
        /// Function name for which valdiation has failed.
        /// </param>
        public InvalidFunctionNameMessage(string functionName)
            : base(Severity.Error)
        {
            DialogFormat = DialogFormat.Message;
            MainModuleNumber = SabCodeGenerator.SabCodeGeneratorMainModuleNumber;
            SubModuleNumber = SabCodeGenerator.SabCodeGeneratorSubModuleNumber;
            ModuleName = SabCodeGenerator.SabCodeGeneratorModuleName;
            MessageCode = 2;
            // The single parameter is the rejected name. It can be empty when no startup function
            // was configured.
            AddParameter(functionName);
        }
    }

 
    /// <summary>
    /// This Message is submitted, when exceptions occured in <code>CreateModuleViewInternal</code>.
    /// </summary>
    public class ModuleViewCreationErrorMessage : RawBuilderMessage
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of <code>ModuleViewCreationErrorMessage</code>.
        /// </summary>
        public ModuleViewCreationErrorMessage()
            : base(Severity.Error)
        {
            // Submitted before CodeGenerationExceptionHandler receives the exception, after which
            // CreateModuleViewInternal returns null.
            DialogFormat = DialogFormat.Message;
            MainModuleNumber = SabCodeGenerator.SabCodeGeneratorMainModuleNumber;
            SubModuleNumber = SabCodeGenerator.SabCodeGeneratorSubModuleNumber;
            ModuleName = SabCodeGenerator.SabCodeGeneratorModuleName;
            MessageCode = 3;
        }
        #endregion
    }

    /// <summary>
    /// This message is submitted, when exceptions occured in <code>StartCodeGenerationInternal</code>.
    /// </summary>
    public class CodeGenerationErrorMessage : RawBuilderMessage
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of <code>CodeGenerationErrorMessage</code>.
        /// </summary>
        public CodeGenerationErrorMessage()
            : base(Severity.Error)
        {
            // Submitted ahead of the exception handler so that the GUI can still open the
            // generated code view.
            DialogFormat = DialogFormat.Message;
            MainModuleNumber = SabCodeGenerator.SabCodeGeneratorMainModuleNumber;
            SubModuleNumber = SabCodeGenerator.SabCodeGeneratorSubModuleNumber;
            ModuleName = SabCodeGenerator.SabCodeGeneratorModuleName;
            MessageCode = 4;
        }
        #endregion
    }
}
