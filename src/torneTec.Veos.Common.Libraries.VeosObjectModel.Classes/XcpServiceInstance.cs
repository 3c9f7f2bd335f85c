using System;
using System.ComponentModel;

using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
  /// <summary>
  /// Implementation of the <see cref="IXcpServiceInstance"/> interface
  /// </summary>
  internal class XcpServiceInstance : SimulationObject, INamedSimulationObject, IXcpServiceInstance
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="XcpServiceInstance"/> class.
    /// </summary>
    /// <param name="owner">
    /// The owner of the <see cref="XcpServiceInstance"/>
    /// </param>
    public XcpServiceInstance(ITargetSoftware owner)
    {
      if (owner == null)
      {
        throw new ArgumentNullException("owner");
      }

      // Owner is only assigned here, so it stays non-null for the instance's lifetime.
      this.Owner = owner;
    }

    /// <summary>
    /// Gets or sets the TCP port that should be used for communication via the XCP service
    /// </summary>
    public ushort TcpPort { get; set; }

    /// <summary>
    /// Gets or sets the size of the TCP packets that are received by the XCP service
    /// </summary>
    public uint TcpPacketSize { get; set; }

    /// <summary>
    /// Gets the name of the <see cref="IXcpServiceInstance"/>; setting it is not supported.
    /// </summary>
    public string Name
    {
      get
      {
        if (this.Owner == null || this.Owner.Owner == null)
        {
          return ObjectModelResources.UnknownObjectName;
        }

        var internalOrExternalName = string.Empty;
        // These are reference comparisons. If this instance is neither the external nor the
        // internal service, an empty string goes into the format.
        if (this == this.Owner.ExternalXcpService)
        {
          internalOrExternalName = ObjectModelResources.ExternalXcpServiceName;
        }
        else if (this == this.Owner.InternalXcpService)
        {
          internalOrExternalName = ObjectModelResources.InternalXcpServiceName;
        }

        return string.Format(ObjectModelResources.XcpServiceOfVpuFormatString, internalOrExternalName, this.Owner.Owner.Name);
      }

      set
      {
        // The name is derived from the owner and its role, so any assignment throws.
        throw new InvalidOperationException();
      }
    }

    /// <summary>
    /// Gets a reference to the <see cref="ITargetSoftware"/> that is the owner of this service
    /// </summary>
    [Validation(Constraints.SingleOwnerRequired)]
    public ITargetSoftware Owner { get; private set; }

    /// <summary>
    /// Check if an XCP port number is in the range of restricted well-known port numbers.
    /// </summary>
    /// <param name="currentPhase"> Indicates in which phase of the validation the method is called. </param>
    /// <returns> If no validation issue is found, NULL. Validation step not passed, Error. </returns>
    public ConstraintSeverity? Validate(ValidationPhase currentPhase)
    {
      // Without XCP in the configuration, the port is never checked, so a low port passes
      // validation.
      if (!this.Owner.Configuration.HasXcp)
      {
        return null;
      }

      // Ports 0 through 1024 are rejected, so 1024 itself is an error and 1025 is the lowest
      // accepted port. The error is both submitted to the forwarder and returned.
      if (this.TcpPort <= 1024)
      {
        var vpuId = Guid.Empty;
        var vpuName = string.Empty;
        // The owning target software may not be attached to a VPU yet. The message then carries an
        // empty name and Guid.Empty.
        if (this.Owner != null && this.Owner.Owner != null)
        {
          vpuId = this.Owner.Owner.Id;
          vpuName = this.Owner.Owner.Name;
        }

        OffSimMessageForwarder.Submit(new XcpPortMustBeNoWellKnownPortMessage(vpuName, vpuId), OffSimMessageType.Error);
        return ConstraintSeverity.Error;
      }

      return null;
    }

    /// <summary>
    /// Notification callback for setting dirty flag.
    /// </summary>
    /// <param name="sender">
    /// Sender object instance.
    /// </param>
    /// <param name="propertyChangedEventArgs">
    /// Property changed event object instance.
    /// </param>
    public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      if (this.Owner != null)
      {
        this.Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
      }
    }
  }
}
