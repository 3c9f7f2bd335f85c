namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    using System.Collections.Generic;

    /// <summary>
    /// Base class to provide information for messages.
    /// </summary>
    public class BaseMessage : IMessage
    {
        /// <summary>
        /// List of parameters for message text.
        /// </summary>
        private IList<IParameterListItem> parameters;

        /// <summary>
        /// List of child messages.
        /// </summary>
        private IList<IMessage> childMessages;

        /// <summary>
        /// Parent message.
        /// </summary>
        private IMessage parent;

        /// <summary>
        /// Gets or sets the kind of dialog to be presented to the user to acknowledge
        /// this message.
        /// </summary>
        public DialogFormat DialogFormat { get; set; }
         
        /// <summary>
        /// Gets or sets the number of the main module that generates this message.
        /// </summary>
        public int MainModuleNumber { get; set; }

        /// <summary>
        /// Gets or sets the id of this message.
        /// </summary>
        public int MessageCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the module that generates this message.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets the severity of this message.
        /// </summary>
        public Severity Severity { get; set; }

        /// <summary>
        /// Gets or sets the number of the subtype of the module that generates this
        /// message.
        /// </summary>
        public int SubModuleNumber { get; set; }

        /// <summary>
        /// Gets a list of parameters for the message text.
        /// </summary>
        public IList<IParameterListItem> Parameters
        {
            // Returns a new list on every call, so callers cannot change this message's parameters
            // through the result. Use AddParameter for that.
            get
            {
                // The backing list stays null until the first parameter is added. Callers get an
                // empty list instead of null.
                if (this.parameters == null)
                {
                    return new List<IParameterListItem>();
                }

                return new List<IParameterListItem>(this.parameters);
            }
        }

        /// <summary>
        /// Gets a list of child messages.
        /// </summary>
        public IList<IMessage> ChildMessages 
        { 
            // Returns a new list on every call. Adding or removing children must go through
            // AddChildMessage, RemoveChildMessage or the child's Parent.
            get
            {
                // The backing list stays null until the first child is added. Callers get an empty
                // list instead of null.
                if (this.childMessages == null)
                {
                    return new List<IMessage>();
                }

                return new List<IMessage>(this.childMessages);
            }
        }

        /// <summary>
        /// Gets the number of child messages.
        /// </summary>
        public int ChildMessageCount
        {
            get
            {
                // Reads the count directly, without copying the list the way ChildMessages does.
                if (this.childMessages == null)
                {
                    return 0;
                }

                return this.childMessages.Count;
            }
        }

        /// <summary>
        /// Gets or sets the parent of this message.
        /// </summary>
        public IMessage Parent 
        { 
            get
            {
                return this.parent;
            }

            // Keeps both sides of the link in step with AddChildMessage and RemoveChildMessage,
            // which set Parent back on the child. The re-entrant calls end at the equality check
            // here or at their own Contains checks.
            set
            {
                // Assigning the current parent again does nothing. This is also what stops the
                // mutual calls with the parent.
                if (this.parent == value)
                {
                    return;
                }

                // Detaches from the old parent before attaching to the new one, so a message is
                // never listed as a child of two parents.
                if (this.parent != null)
                {
                    this.parent.RemoveChildMessage(this);
                    this.parent = null;
                }

                // The field is assigned only after AddChildMessage. That method ignores a child
                // whose Parent is already set, so assigning first would leave the child out of the
                // new parent's list.
                if (value != null)
                {
                    value.AddChildMessage(this);
                    this.parent = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseMessage"/> class.
        /// </summary>
        /// <param name="severity">The severity for the message.</param>
        /// <param name="parameter">The parameter for the message</param>
        public BaseMessage(Severity severity, IParameterListItem parameter)
        {
            // The field is already null here, so the setter returns at its equality check.
            this.Parent = null;
            this.childMessages = null;
            this.ModuleName = string.Empty;
            // -1 marks module numbers and message code as not set.
            this.MainModuleNumber = -1;
            this.SubModuleNumber = -1;
            this.MessageCode = -1;
            this.DialogFormat = DialogFormat.OK;

            this.Severity = severity;
            // A null parameter leaves the list null rather than empty. The getters treat both the
            // same.
            if (parameter == null)
            {
                this.parameters = null;
                return;
            }

            // AddParameter rejects null and would create the list itself. Here it is created up
            // front only because the null case has already returned.
            this.parameters = new List<IParameterListItem>();
            this.AddParameter(parameter);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseMessage"/> class.
        /// </summary>
        public BaseMessage()
            : this(Severity.Error, (IParameterListItem)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseMessage" /> class.
        /// </summary>
        /// <param name="severity">The severity.</param>
        public BaseMessage(Severity severity)
            : this(severity, (IParameterListItem)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseMessage"/> class.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="dialogFormat">The dialog format.</param>
        /// <param name="mainModuleNumber">The module number.</param>
        /// <param name="subModuleNumber">The sub module number.</param>
        /// <param name="messageCode">The message code.</param>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="parameter">The parameter.</param>
        public BaseMessage(Severity severity, DialogFormat dialogFormat, int mainModuleNumber, int subModuleNumber, int messageCode, string moduleName, IParameterListItem parameter)
        {
            this.Parent = null;
            this.childMessages = null;
            this.ModuleName = moduleName;
            this.MainModuleNumber = mainModuleNumber;
            this.SubModuleNumber = subModuleNumber;
            this.MessageCode = messageCode;
            this.Severity = severity;
            this.DialogFormat = dialogFormat;
            if (parameter == null)
            {
                this.parameters = null;
                return;
            }

            this.parameters = new List<IParameterListItem>();
            this.AddParameter(parameter);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseMessage" /> class.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="dialogFormat">The dialog format.</param>
        /// <param name="mainModuleNumber">The module number.</param>
        /// <param name="subModuleNumber">The sub module number.</param>
        /// <param name="messageCode">The message code.</param>
        /// <param name="moduleName">Name of the module.</param>
        public BaseMessage(Severity severity, DialogFormat dialogFormat, int mainModuleNumber, int subModuleNumber, int messageCode, string moduleName)
            : this(severity, dialogFormat, mainModuleNumber, subModuleNumber, messageCode, moduleName, (IParameterListItem)null)
        {
        }

        /// <summary>
        /// Adds a parameter that is inserted into the message text. A parameter can be a value for a
        /// placeholder in a message text (or a list of placeholders in the message text (e. g. "[1],
        /// [2], and [4]."). A parameter can be a property of a tree node in a dialog that is to be
        /// presented to the user. In this case this parameter may not be unique. Therefore the name
        /// and value of the parameter can be repeated.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void AddParameter(IParameterListItem parameter)
        {
            // Null parameters are refused, so the list never holds null entries. Duplicates are
            // accepted on purpose.
            if (parameter == null)
            {
                throw new System.ArgumentNullException("parameter");
            }

            if (this.parameters == null) 
            {
                this.parameters = new List<IParameterListItem>();
            }

            // Parameters keep the order in which they were added.
            this.parameters.Add(parameter);
        }

        /// <summary>
        /// Adds a list of parameters (see also <see cref="AddParameter(IParameterListItem)"/>).
        /// </summary>
        /// <param name="value">The value.</param>
        public void AddParameter(string value)
        {
            this.AddParameter(new MessageParameter(value));
        }

        /// <summary>
        /// Adds the parameter.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="linkInfo">The link info.</param>
        public void AddParameter(string value, string linkInfo)
        {
            this.AddParameter(new MessageParameter(value, linkInfo));
        }

        /// <summary>
        /// Adds the parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public void AddParameters(ICollection<IParameterListItem> parameters)
        {
            if (parameters == null)
            {
                throw new System.ArgumentNullException("parameters");
            }

            if (this.parameters == null)
            {
               // The capacity hint is used only when no list exists yet. Otherwise items are
               // appended to the existing list.
               this.parameters = new List<IParameterListItem>(parameters.Count);
            }

            // Each item goes through AddParameter. A null item throws partway through, and the
            // items before it stay added.
            foreach (var parameter in parameters)
            {
                this.AddParameter(parameter);
            }
        }

        /// <summary>
        /// Adds a child message. This parent message is also registered as child's parent.
        /// </summary>
        /// <param name="childMessage">The child message.</param>
        public void AddChildMessage(IMessage childMessage)
        {
            // A message that already has a parent is ignored rather than moved. To move it, set
            // its Parent; that setter clears the old parent before calling here.
            if (childMessage.Parent != null)
            {
                return;
            }

            if (this.childMessages == null)
            {
                this.childMessages = new List<IMessage>();
            }

            // Prevents duplicate entries. It also ends the re-entrant call made when the
            // assignment below reaches the child's Parent setter.
            if (this.childMessages.Contains(childMessage))
            {
                return;
            }

            this.childMessages.Add(childMessage);
            // The child's setter calls back into AddChildMessage. That call returns at the
            // Contains check above, because the child is already in the list.
            childMessage.Parent = this;
        }

        /// <summary>
        /// Removes the child message.
        /// </summary>
        /// <param name="childMessage">The child message.</param>
        public void RemoveChildMessage(IMessage childMessage)
        {
            if (this.childMessages == null)
            {
                return;
            }

            // Unknown children are ignored, so removing twice is harmless. This is also where the
            // call back from the child's setter ends.
            if (!this.childMessages.Contains(childMessage))
            {
                return;
            }

            // The child is removed before its Parent is cleared, so the setter's call back into
            // RemoveChildMessage returns early.
            this.childMessages.Remove(childMessage);
            childMessage.Parent = null;
        }
    }
}

namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// Each concrete message sets the same module identity, "EcuConfigBaseServices" with 100 and
    /// 2042, and a distinct MessageCode from 1000 to 1018. A new message should take an unused
    /// code.
    /// </summary>
    public class InfoStartImport : BaseMessage
    {
        /// <summary>
        /// The base constructor fills in default identity values. They are overwritten below, so
        /// only the severity comes from the base call.
        /// </summary>
        public InfoStartImport() : base(Severity.Info)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1000;
            DialogFormat = DialogFormat.OK;
        }
    }

    public class InfoEndImport : BaseMessage
    {
        public InfoEndImport() : base(Severity.Info)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1001;
            DialogFormat = DialogFormat.OK;
        }
    }

    public class WarMsgFileNotExist : BaseMessage
    {
        public WarMsgFileNotExist(string fileName) : base(Severity.Warning)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1002;
            DialogFormat = DialogFormat.OK;
            // The file name becomes the only parameter of this message.
            this.AddParameter(fileName);
        }
    }

    public class WarnDefinitionRefNotFound : BaseMessage
    {
        public WarnDefinitionRefNotFound(string definitionReference) : base(Severity.Warning)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1003;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
        }
    }

    public class WarnNullEmptyParameterValue : BaseMessage
    {
        public WarnNullEmptyParameterValue(string definitionReference) : base(Severity.Warning)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1004;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
        }
    }

    public class WarnNullEmptyReferenceValue : BaseMessage
    {
        public WarnNullEmptyReferenceValue(string definitionReference) : base(Severity.Warning)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1005;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
        }
    }

    public class ErrSetParameterValue : BaseMessage
    {
        public ErrSetParameterValue(string DefinitionReference) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1006;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(DefinitionReference);
        }
    }

    public class ErrSetReferenceValue : BaseMessage
    {
        /// <summary>
        /// The order of parameters is fixed: the definition reference first, then the error text.
        /// </summary>
        public ErrSetReferenceValue(string definitionReference, string errorMessage) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1007;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
            // Added second, so the error text always follows the definition reference in
            // Parameters.
            this.AddParameter(errorMessage);
        }
    }

    public class ErrSetReferenceValueInChoiceContainer : BaseMessage
    {
        /// <summary>
        /// No parameters are added, so Parameters returns an empty list.
        /// </summary>
        public ErrSetReferenceValueInChoiceContainer() : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1008;
            DialogFormat = DialogFormat.OK;
        }
    }
    
    public class ErrImportChoiceContainer : BaseMessage
    {
        public ErrImportChoiceContainer(string definitionReference, string errorMessage) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1009;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
            this.AddParameter(errorMessage);
        }
    }

    public class ErrImportContainer : BaseMessage
    {
        public ErrImportContainer() : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1010;
            DialogFormat = DialogFormat.OK;
        }
    }

    public class ErrExportChoiceContainer : BaseMessage
    {
        public ErrExportChoiceContainer(string definitionReference, string errorMessage) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1011;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
            this.AddParameter(errorMessage);
        }
    }

    public class ErrExportModuleContainer : BaseMessage
    {
        public ErrExportModuleContainer() : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1012;
            DialogFormat = DialogFormat.OK;
        }
    }

    public class ErrExportContainer : BaseMessage
    {
        public ErrExportContainer(string definitionReference, string errorMessage) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1013;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
            this.AddParameter(errorMessage);
        }
    }

    public class ErrExportChoiceMulitValueContainer : BaseMessage
    {
        public ErrExportChoiceMulitValueContainer() : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1014;
            DialogFormat = DialogFormat.OK;
        }
    }

    public class WarnNoPackageReferences : BaseMessage
    {
        public WarnNoPackageReferences(string referenceList) : base(Severity.Warning)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1015;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(referenceList);
        }
    }
    
    public class InfoStartExport : BaseMessage
    {
        public InfoStartExport() : base(Severity.Info)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1016;
            DialogFormat = DialogFormat.OK;
        }
    }

    public class InfoEndExport : BaseMessage
    {
        public InfoEndExport() : base(Severity.Info)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1017;
            DialogFormat = DialogFormat.OK;
        }
    }

    public class ErrContainerNameExists : BaseMessage
    {
        public ErrContainerNameExists(string defRef, string name) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1018;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(defRef);
            this.AddParameter(name);
        }
    }

}
