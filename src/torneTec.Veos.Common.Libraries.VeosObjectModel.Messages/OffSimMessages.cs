/*
 * Defines the messages that validation reports, each a subclass of OffSimRawMessage. Each
 * constructor fixes a severity, a dialog format, the shared module numbers and name, and a
 * MessageCode from 1 to 20, each used once, and then adds its parameters. An element that has a
 * Guid is passed as one OffSimMessageParameter joining that Guid with the element's name; other
 * values are added plainly. Parameters take their positions from the order of the AddParameter
 * calls, so reordering the calls moves them.
 */
using torneTec.Veos.Common.Libraries.WcfTypes;
using System;
using torneTec.Veos.Common.Libraries.VeosTypes;


namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Messages
{
    // 99-1570

    #region Validation

    public class ValidationStartedMessage : OffSimRawMessage
    {
        /// <summary>
        /// Sent by ValidationController when a run starts; the root's Id and name form a single
        /// linked parameter.
        /// </summary>
        public ValidationStartedMessage(string objectName, Guid objectLink)
            : base(Severity.Info)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 1;
            AddParameter(new OffSimMessageParameter(objectLink, objectName));
        }
    }

    public class ValidationCompletedMessage : OffSimRawMessage
    {
        /// <summary>
        /// Sent when a run ends with no failed Warning steps; it has no parameters.
        /// </summary>
        public ValidationCompletedMessage()
            : base(Severity.Info)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 2;
        }
    }

    #endregion

    #region ValidationErrors

    public class ValidationErrorMessage : OffSimRawMessage
    {
        /// <summary>
        /// Sent just before a failed Error step aborts the run.
        /// </summary>
        public ValidationErrorMessage()
            : base(Severity.Error)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 3;
        }
    }

    public class InternalValidationErrorMessage : OffSimRawMessage
    {
        /// <summary>
        /// Uses InternalError severity and carries no parameters.
        /// </summary>
        public InternalValidationErrorMessage()
            : base(Severity.InternalError)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 4;
        }
    }

    public class EmptyCollectionErrorMessage : OffSimRawMessage
    {
        /// <summary>
        /// Parameters: the element as a linked name, then the collection name as plain text.
        /// </summary>
        public EmptyCollectionErrorMessage(string elementName, Guid elementId, string collectionName)
            : base(Severity.Warning)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 5;
            AddParameter(new OffSimMessageParameter(elementId, elementName));
            AddParameter(collectionName);
        }
    }

    public class InvalidReferenceFoundMessage : OffSimRawMessage
    {
        /// <summary>
        /// Pairs the invalid-reference dialog format with FatalError, the only FatalError message
        /// here; the reference id is passed as a plain string, not as a linked Guid.
        /// </summary>
        public InvalidReferenceFoundMessage(string referenceId)
            : base(Severity.FatalError)
        {
            DialogFormat = DialogFormat.ObjectModelValidationInvalidReferenceLink;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 6;
            AddParameter(referenceId);
        }
    }

    public class FileNotFoundMessage : OffSimRawMessage
    {
        /// <summary>
        /// The file name is the only parameter, added as plain text.
        /// </summary>
        public FileNotFoundMessage(string fileName)
            : base(Severity.Warning)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 7;
            AddParameter(fileName);
        }
    }

    public class ValidationFinishedWithErrorsMessage : OffSimRawMessage
    {
        /// <summary>
        /// Sent by ValidationController when at least one Warning step failed, although this
        /// message's own severity is Error.
        /// </summary>
        public ValidationFinishedWithErrorsMessage()
            : base(Severity.Error)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 8;
        }
    }

    public class NamespaceViolationErrorMessage : OffSimRawMessage
    {
        public NamespaceViolationErrorMessage(string elementName, Guid link, string listName, string itemName)
            : base(Severity.Error)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 9;
            AddParameter(new OffSimMessageParameter(link, elementName)); //element containing the item with the namespace violation
            AddParameter(listName);  //name of list containing both items
            AddParameter(itemName); //item that throws namespace violation                        
        }
    }

    public class BusContainsNoMessagesMessage : OffSimRawMessage
    {
        public BusContainsNoMessagesMessage(string busName, Guid busLink)
            : base(Severity.Warning)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 10;
            AddParameter(new OffSimMessageParameter(busLink, busName));
        }
    }

    public class PDUIdentifierInvalidMessage : OffSimRawMessage
    {
        /// <summary>
        /// Five inputs become four parameters, because the bus name and link combine into one.
        /// </summary>
        public PDUIdentifierInvalidMessage(string busName, Guid busLink, int pduId, string containerName, string identifierType)
            : base(Severity.Error)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 11;
            AddParameter(new OffSimMessageParameter(busLink, busName));
            AddParameter(pduId);
            AddParameter(containerName);
            AddParameter(identifierType);

        }
    }

    /// <summary>
    /// BusControllerTransceivesNoMessages
    /// </summary>
    public class BusControllerTransceivesNoMessagesMessage : OffSimRawMessage
    {
        public BusControllerTransceivesNoMessagesMessage(string controllerName, Guid controllerLink)
            : base(Severity.Warning)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 12;
            AddParameter(new OffSimMessageParameter(controllerLink, controllerName));
        }
    }

    public class UnknownTargetSimulationModuleMessage : OffSimRawMessage
    {
        /// <summary>
        /// Together with the start and completion messages, one of the three Info messages here.
        /// </summary>
        public UnknownTargetSimulationModuleMessage(string tsmName)
            : base(Severity.Info)
        {
            DialogFormat = DialogFormat.ObjectModelValidation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 13;
            AddParameter(tsmName);
        }
    }

    public class NullReferenceDetectedMessage : OffSimRawMessage
    {
        /// <summary>
        /// Shares the invalid-reference dialog format only with code 6; both parameters are plain
        /// strings.
        /// </summary>
        public NullReferenceDetectedMessage(string propertyName, string objectId)
            : base(Severity.InternalError)
        {
            DialogFormat = DialogFormat.ObjectModelValidationInvalidReferenceLink;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 14;
            AddParameter(propertyName);
            AddParameter(objectId);
        }
    }

    public class ValueMustBePositiveMessage : OffSimRawMessage
    {
        public ValueMustBePositiveMessage(string propertyName, string elementName, Guid elementLink)
            : base(Severity.Warning)
        {
            // Codes 15 to 20 use the property-value-violation dialog format; here the property
            // name comes first, then the linked element.
            DialogFormat = DialogFormat.ObjectModelValidationPropertyValueViolation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 15;
            AddParameter(propertyName);
            AddParameter(new OffSimMessageParameter(elementLink, elementName));
        }
    }

    public class ValueMustNotBeNegativeMessage : OffSimRawMessage
    {
        public ValueMustNotBeNegativeMessage(string propertyName, string elementName, Guid elementLink)
            : base(Severity.Warning)
        {
            // The same parameter layout as code 15: property name, then the linked element.
            DialogFormat = DialogFormat.ObjectModelValidationPropertyValueViolation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 16;
            AddParameter(propertyName);
            AddParameter(new OffSimMessageParameter(elementLink, elementName));
        }
    }

    public class ValueIsNotAValidCIdentifierMessage : OffSimRawMessage
    {
        /// <summary>
        /// Adds the rejected value as a third parameter after the property and the element.
        /// </summary>
        public ValueIsNotAValidCIdentifierMessage(string propertyName, string elementName, Guid elementLink, string invalidValue)
            : base(Severity.Error)
        {
            DialogFormat = DialogFormat.ObjectModelValidationPropertyValueViolation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 17;
            AddParameter(propertyName);
            AddParameter(new OffSimMessageParameter(elementLink, elementName));
            AddParameter(invalidValue);

        }
    }

    public class StringMustNotBeEmptyMessage : OffSimRawMessage
    {
        /// <summary>
        /// Puts the linked element before the property name, the reverse of the order in codes 15
        /// to 17 and 19.
        /// </summary>
        public StringMustNotBeEmptyMessage(string propertyName, string elementName, Guid elementLink)
            : base(Severity.Error)
        {
            DialogFormat = DialogFormat.ObjectModelValidationPropertyValueViolation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 18;
            AddParameter(new OffSimMessageParameter(elementLink, elementName));
            AddParameter(propertyName);
        }
    }

    public class GuidMustNotBeEmptyMessage : OffSimRawMessage
    {
        /// <summary>
        /// The object is identified by an id string rather than a linked Guid.
        /// </summary>
        public GuidMustNotBeEmptyMessage(string propertyName, string objectId)
            : base(Severity.InternalError)
        {
            DialogFormat = DialogFormat.ObjectModelValidationPropertyValueViolation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 19;
            AddParameter(propertyName);
            AddParameter(objectId);
        }
    }

    public class NoOwnerSetMessage : OffSimRawMessage
    {
        /// <summary>
        /// Carries only the object's link and name; it shares InternalError severity with codes 4,
        /// 14 and 19.
        /// </summary>
        public NoOwnerSetMessage(string objectName, Guid objectLink)
            : base(Severity.InternalError)
        {
            DialogFormat = DialogFormat.ObjectModelValidationPropertyValueViolation;
            MainModuleNumber = 99;
            SubModuleNumber = 1570;
            ModuleName = "VeosObjectModel";
            MessageCode = 20;
            AddParameter(new OffSimMessageParameter(objectLink, objectName));
        }
    }

    #endregion
}
