/*
 * Defines the object model's validation and diagnostic messages as subclasses of OffSimRawMessage,
 * one class per message code. Each constructor passes a severity to the base constructor. It then
 * sets the same module numbers (99 and 1570) and module name, a message code from 21 to 52 that no
 * other class here uses, and a display format. Finally it attaches parameters through AddParameter
 * in a fixed order. Model elements are attached as OffSimMessageParameter values that pair a Guid
 * link with a display name, while text and numbers are attached as plain values.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Messages
{
  using torneTec.Veos.Common.Libraries.VeosTypes;
  using torneTec.Veos.Common.Libraries.WcfTypes;
  using System;

  /// <summary>
  /// Error with code 21 carrying a single VPU reference, identified by the name and Guid the caller
  /// supplies.
  /// </summary>
  public class XcpPortMustBeNoWellKnownPortMessage : OffSimRawMessage
  {
    public XcpPortMustBeNoWellKnownPortMessage(String vpuName, Guid vpuLink) : base(Severity.Error)
    {
      // Bubble is the display format for every class here except codes 33 and 42, which use
      // Dialog.
      DialogFormat = DialogFormat.Bubble;
      // The module numbers and module name are identical in every class, so only the message code
      // tells these messages apart.
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 21;
      // The constructor takes the name first, but OffSimMessageParameter takes the Guid first;
      // keep that argument order when copying this pattern into a new message.
      AddParameter(new OffSimMessageParameter(vpuLink, vpuName));
    }
  }

  public class ExternalAndInternalVpuPortsMustDifferMessage : OffSimRawMessage
  {
    /// <summary>
    /// Same parameter shape as code 21, one linked VPU, but reported under code 22.
    /// </summary>
    public ExternalAndInternalVpuPortsMustDifferMessage(String vpuName, Guid vpuLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 22;
      AddParameter(new OffSimMessageParameter(vpuLink, vpuName));
    }
  }

  public class OperatingSystemDaqRasterMustHaveUniqueIdsMessage : OffSimRawMessage
  {
    public OperatingSystemDaqRasterMustHaveUniqueIdsMessage(String daqRasterName, String vpuName, Guid vpuLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 23;
      // The raster name is a plain string added before the VPU link, so it becomes the first
      // parameter and the linked VPU the second.
      AddParameter(daqRasterName);
      AddParameter(new OffSimMessageParameter(vpuLink, vpuName));
    }
  }

  public class NvMBlockDataIdMustBeUniqueMessage : OffSimRawMessage
  {
    public NvMBlockDataIdMustBeUniqueMessage(String blockName, String nvRamBlockName, String vpuName, Guid vpuLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 24;
      // The block name and NvRAM block name come first as plain text, followed by the owning VPU
      // as a linked parameter, giving three parameters in total.
      AddParameter(blockName);
      AddParameter(nvRamBlockName);
      AddParameter(new OffSimMessageParameter(vpuLink, vpuName));
    }
  }

  public class XcpPortNotUniqueInSystemMessage : OffSimRawMessage
  {
    /// <summary>
    /// Unlike the VPU-related messages, this one carries no Guid link: the port number is attached
    /// as an Int32 value and the service name as text.
    /// </summary>
    public XcpPortNotUniqueInSystemMessage(Int32 xcpServicePort, String xcpServiceName) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 25;
      AddParameter(xcpServicePort);
      AddParameter(xcpServiceName);
    }
  }

  public class VpuPortCannotBeUsedAsTargetPortMessage : OffSimRawMessage
  {
    public VpuPortCannotBeUsedAsTargetPortMessage(String vpuPortName, Guid vpuPortLink, String portDirection, String connectionTarget) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 26;
      // The port is attached first as a link; the direction and connection target follow as free
      // text supplied by the caller.
      AddParameter(new OffSimMessageParameter(vpuPortLink, vpuPortName));
      AddParameter(portDirection);
      AddParameter(connectionTarget);
    }
  }

  public class ConnectionLoopDetectedMessage : OffSimRawMessage
  {
    public ConnectionLoopDetectedMessage(String vpuPortName, Guid vpuPortLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 27;
      // Only the port at which the loop is reported is attached, as a single linked parameter.
      AddParameter(new OffSimMessageParameter(vpuPortLink, vpuPortName));
    }
  }

  public class VpuPortAccessIndexNotUniqueMessage : OffSimRawMessage
  {
    /// <summary>
    /// Five arguments become three parameters: the VPU link, the port link, then the Int64 access
    /// index.
    /// </summary>
    public VpuPortAccessIndexNotUniqueMessage(String vpuName, Guid vpuLink, String vpuPortName, Guid vpuPortLink, Int64 accessIndex) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 28;
      AddParameter(new OffSimMessageParameter(vpuLink, vpuName));
      AddParameter(new OffSimMessageParameter(vpuPortLink, vpuPortName));
      AddParameter(accessIndex);
    }
  }

  public class ValueMustBeValidFloatingPointNumberMessage : OffSimRawMessage
  {
    /// <summary>
    /// Uses Warning rather than Error severity. The offending value is passed as raw text, so it
    /// can be attached even when it does not parse as a number.
    /// </summary>
    public ValueMustBeValidFloatingPointNumberMessage(String elementName, Guid elementLink, String propertyName, String invalidValue) : base(Severity.Warning)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 29;
      AddParameter(new OffSimMessageParameter(elementLink, elementName));
      AddParameter(propertyName);
      AddParameter(invalidValue);
    }
  }

  public class ObjectInstantiationErrorMessage : OffSimRawMessage
  {
    /// <summary>
    /// ObjectFactory.CreateNew submits this ApplicationError message with the requested interface's
    /// short Name when resolving or creating the implementing class throws. For example, Single
    /// throws when no concrete class, or more than one, in the assembly implements the interface.
    /// </summary>
    public ObjectInstantiationErrorMessage(string interfaceName) : base(Severity.ApplicationError)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 30;
      AddParameter(interfaceName);
    }
  }

  public class VpuMustNotBeConnectedToItselfMessage : OffSimRawMessage
  {
    public VpuMustNotBeConnectedToItselfMessage(String vpuName, Guid vpuLink, String vpuPortName, Guid vpuPortLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 31;
      // Both the VPU and its port are attached as links, VPU first.
      AddParameter(new OffSimMessageParameter(vpuLink, vpuName));
      AddParameter(new OffSimMessageParameter(vpuPortLink, vpuPortName));
    }
  }

  public class BusControllerMustNotTransceiveForeignMessagesMessage : OffSimRawMessage
  {
    public BusControllerMustNotTransceiveForeignMessagesMessage(String busControllerName, Guid busControllerLink, String busMessageName, Guid busMessageLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 32;
      // The bus controller is attached first and the bus message second, both as linked
      // parameters.
      AddParameter(new OffSimMessageParameter(busControllerLink, busControllerName));
      AddParameter(new OffSimMessageParameter(busMessageLink, busMessageName));
    }
  }

  public class NumberOfValidationStepsExecutedMessages : OffSimRawMessage
  {
    /// <summary>
    /// The only message here with Severity.None. It is shown as a dialog rather than a bubble and
    /// carries just the executed step count.
    /// </summary>
    public NumberOfValidationStepsExecutedMessages(int numberOfStepsExecuted) : base(Severity.None)
    {
      DialogFormat = DialogFormat.Dialog;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 33;
      AddParameter(numberOfStepsExecuted);
    }
  }

  public class InvalidFileReferenceDetectedMessage : OffSimRawMessage
  {
    public InvalidFileReferenceDetectedMessage(string filePath, string fileTypeFound, string fileTypeRequired) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 34;
      // Instead of a Guid link, the file path is paired with the fixed key "url", so this
      // parameter points to a file rather than to a model element.
      AddParameter(new OffSimMessageParameter("url", filePath));
      AddParameter(fileTypeFound);
      AddParameter(fileTypeRequired);
    }
  }

  public class BusMessageIsNeverTransmittedMessage : OffSimRawMessage
  {
    /// <summary>
    /// Warning with code 35; the next class, code 36, takes exactly the same arguments and
    /// parameters.
    /// </summary>
    public BusMessageIsNeverTransmittedMessage(String busMessageName, Guid busMessageLink) : base(Severity.Warning)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 35;
      AddParameter(new OffSimMessageParameter(busMessageLink, busMessageName));
    }
  }

  public class BusMessageIsNeverReceivedMessage : OffSimRawMessage
  {
    public BusMessageIsNeverReceivedMessage(String busMessageName, Guid busMessageLink) : base(Severity.Warning)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 36;
      AddParameter(new OffSimMessageParameter(busMessageLink, busMessageName));
    }
  }

  public class MultipleConnectionsInForVpuPortMessage : OffSimRawMessage
  {
    /// <summary>
    /// Takes four elements, each as a name and Guid, and attaches them as four linked parameters:
    /// input port, receiving VPU, output port, transmitting VPU.
    /// </summary>
    public MultipleConnectionsInForVpuPortMessage(String inVpuPortName, Guid inVpuPortLink, String rxVpuName, Guid rxVpuLink, String outVpuPortName, Guid outVpuPortLink, String txVpuName, Guid txVpuLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 37;
      AddParameter(new OffSimMessageParameter(inVpuPortLink, inVpuPortName));
      AddParameter(new OffSimMessageParameter(rxVpuLink, rxVpuName));
      AddParameter(new OffSimMessageParameter(outVpuPortLink, outVpuPortName));
      AddParameter(new OffSimMessageParameter(txVpuLink, txVpuName));
    }
  }

  public class BusProtocolMismatchMessage : OffSimRawMessage
  {
    /// <summary>
    /// Each protocol is plain text placed just before the element it belongs to, so the parameters
    /// alternate: controller protocol, controller link, bus protocol, bus link.
    /// </summary>
    public BusProtocolMismatchMessage(string controllerProtocol, string controllerName, Guid controllerLink, string busProtocol, string busName, Guid busLink) : base(Severity.Error)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 38;
      AddParameter(controllerProtocol);
      AddParameter(new OffSimMessageParameter(controllerLink, controllerName));
      AddParameter(busProtocol);
      AddParameter(new OffSimMessageParameter(busLink, busName));
    }
  }

  public class TraceFileVariableDescriptionRequiresMapAndSdfFileMessage : OffSimRawMessage
  {
    /// <summary>
    /// Warning with code 39 carrying one linked VPU.
    /// </summary>
    public TraceFileVariableDescriptionRequiresMapAndSdfFileMessage(string vpuName, Guid vpuLink) : base(Severity.Warning)
    {
      DialogFormat = DialogFormat.Bubble;
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      ModuleName = "VeosObjectModel";
      MessageCode = 39;
      AddParameter(new OffSimMessageParameter(vpuLink, vpuName));
    }
  }

  public class DestinationVpuPortMustHaveOnlyOneSenderMessage : OffSimRawMessage
  {
    /// <summary>
    /// Unlike the other classes, this one receives its three element parameters already built, so
    /// the caller decides their links. The three names are attached first, then the destination,
    /// existing and new port parameters, six in all.
    /// </summary>
    public DestinationVpuPortMustHaveOnlyOneSenderMessage(String destinationPortName, String sourcePortNameExisting, String sourcePortNameNew, OffSimMessageParameter destinationVpuPort, OffSimMessageParameter existingVpuPort, OffSimMessageParameter newVpuPort) : base(Severity.Warning)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 40;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(destinationPortName);
      AddParameter(sourcePortNameExisting);
      AddParameter(sourcePortNameNew);
      AddParameter(destinationVpuPort);
      AddParameter(existingVpuPort);
      AddParameter(newVpuPort);
    }
  }

  public class InvalidBidirectionalReferenceFoundMessage : OffSimRawMessage
  {
    public InvalidBidirectionalReferenceFoundMessage(String elementName, Guid elementLink, String targetName, Guid targetLink) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 41;
      DialogFormat = DialogFormat.Bubble;
      // The element holding the reference and its target are attached as two linked parameters,
      // element first.
      AddParameter(new OffSimMessageParameter(elementLink, elementName));
      AddParameter(new OffSimMessageParameter(targetLink, targetName));
    }
  }

  public class DownloadFileChecksumModifiedMessage : OffSimRawMessage
  {
    public DownloadFileChecksumModifiedMessage(String vpuName, Guid vpuLink) : base(Severity.Warning)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 42;
      // Shown as a dialog rather than a bubble, as is code 33, while keeping Warning severity.
      DialogFormat = DialogFormat.Dialog;
      AddParameter(new OffSimMessageParameter(vpuLink,vpuName));
    }
  }

  public class VpuPortConnectionInvalidMessage : OffSimRawMessage
  {
    public VpuPortConnectionInvalidMessage(String vpuPortName, Guid vpuPortLink,int invalidIndex, int numberOfElements) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 43;
      DialogFormat = DialogFormat.Bubble;
      // Attaches the port link, then the invalid index and the number of elements, both as plain
      // int values.
      AddParameter(new OffSimMessageParameter(vpuPortLink,vpuPortName));
      AddParameter(invalidIndex);
      AddParameter(numberOfElements);
    }
  }

  public class VpuContainsUnconnectedVpuPortsMessage : OffSimRawMessage
  {
    public VpuContainsUnconnectedVpuPortsMessage(String vpuName, Guid vpuLink) : base(Severity.Warning)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 44;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(new OffSimMessageParameter(vpuLink,vpuName));
    }
  }

  public class ToManyVpusWithMotionService : OffSimRawMessage
  {
    /// <summary>
    /// Carries only the count of VPUs, with no links to the VPUs themselves; codes 46, 48 and 49
    /// follow the same shape.
    /// </summary>
    public ToManyVpusWithMotionService(int countOfVpus) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 45;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(countOfVpus);
    }
  }

  public class ToManyVpusWithRealTimeTesting : OffSimRawMessage
  {
    public ToManyVpusWithRealTimeTesting(int countOfVpus) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 46;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(countOfVpus);
    }
  }

  public class MissingTrzFile : OffSimRawMessage
  {
    /// <summary>
    /// The VPU is attached by name only, with no Guid link, unlike every other message here that
    /// names a VPU.
    /// </summary>
    public MissingTrzFile(String vpuName) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 47;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(vpuName);
    }
  }

  public class ToManyVpusWithDsDaq : OffSimRawMessage
  {
    public ToManyVpusWithDsDaq(int countOfVpus) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 48;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(countOfVpus);
    }
  }

  public class ToManyVpusWithTrc : OffSimRawMessage
  {
    public ToManyVpusWithTrc(int countOfVpus) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 49;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(countOfVpus);
    }
  }

  public class VpuDownloadDeniedErrorMessage : OffSimRawMessage
  {
    /// <summary>
    /// Error variant with code 50. The class below uses code 51 with identical parameters but
    /// Warning severity, so the caller chooses the severity by choosing the class. The vpuId
    /// argument fills the same link slot that other classes call vpuLink.
    /// </summary>
    public VpuDownloadDeniedErrorMessage(String vpuName, Guid vpuId, string reason) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 50;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(new OffSimMessageParameter(vpuId, vpuName));
      AddParameter(reason);
    }
  }

  public class VpuDownloadDeniedWarningMessage : OffSimRawMessage
  {
    public VpuDownloadDeniedWarningMessage(String vpuName, Guid vpuId, string reason) : base(Severity.Warning)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 51;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(new OffSimMessageParameter(vpuId, vpuName));
      AddParameter(reason);
    }
  }

  public class BusMessageTransmittedTwiceMessage : OffSimRawMessage
  {
    /// <summary>
    /// Both the controller and the bus message are plain names with no Guid links, so neither
    /// parameter points at a model element.
    /// </summary>
    public BusMessageTransmittedTwiceMessage(String controllerName, String messageName) : base(Severity.Error)
    {
      ModuleName = "VeosObjectModel";
      MainModuleNumber = 99;
      SubModuleNumber = 1570;
      MessageCode = 52;
      DialogFormat = DialogFormat.Bubble;
      AddParameter(controllerName);
      AddParameter(messageName);
    }
  }
}
