namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The way a message is presented to the user in a graphical message browser.
    /// </summary>
    public enum DialogFormat
    {
        /// <summary>The message is only listed.</summary>
        NoDialog,

        /// <summary>A plain message.</summary>
        Message,

        /// <summary>A message with a description.</summary>
        Description,

        /// <summary>A message shown in a bubble.</summary>
        Bubble,

        /// <summary>A message shown in a dialog.</summary>
        Dialog,

        /// <summary>A message with an OK button.</summary>
        OK,

        /// <summary>A message with an OK button only.</summary>
        OKButtonOnly,

        /// <summary>A message with a button.</summary>
        WithButton,

        /// <summary>A message with a button that is always shown.</summary>
        WithButtonAlwaysShow,

        /// <summary>A message with details.</summary>
        WithDetails,

        /// <summary>A message with a list of parameters.</summary>
        ParameterList,

        /// <summary>A message that marks a module container.</summary>
        MarkModuleContainer,

        /// <summary>A builder message with the hotline address.</summary>
        BuilderWithHotline,

        /// <summary>A message that shows a code generation step.</summary>
        DisplayCodeGenerationStep,

        /// <summary>The text of the module.</summary>
        ModuleText,

        /// <summary>The text of the module and the stack trace.</summary>
        ModuleTextAndStackTrace,

        /// <summary>A validation message of the object model.</summary>
        ObjectModelValidation,

        /// <summary>A validation message of the object model about an invalid reference.</summary>
        ObjectModelValidationInvalidReferenceLink,

        /// <summary>A validation message of the object model about a property value.</summary>
        ObjectModelValidationPropertyValueViolation,
    }
}
