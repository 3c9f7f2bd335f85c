using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
  /// <summary>
  /// Implementation of the <see cref="IVpuPortElementConnection"/> interface
  /// </summary>
  internal class VpuPortElementConnection : SimulationObject, IVpuPortElementConnection
  {
    /// <summary>
    /// Reference to the <see cref="IVpuPortDataElement"/> that is the source of the connection.
    /// </summary>
    private readonly SimulationObjectReference<IVpuPortDataElement> sourceElement;

    /// <summary>
    /// Collection of references to the <see cref="IVpuPortDataElement"/> that are the targets of the connection.
    /// </summary>
    private readonly ReadOnlyReferenceCollection<IVpuPortDataElement> destinationElements;

    /// <summary>
    /// Reference to the <see cref="IVpuPortConnection"/> that is the owner of the current <see cref="IVpuPortElementConnection"/>.
    /// </summary>
    private readonly IVpuPortConnection owner;

    /// <summary>
    /// Initializes a new instance of the <see cref="VpuPortElementConnection"/> class.
    /// </summary>
    /// <param name="owner">
    /// The <see cref="IVpuPortConnection"/> instance that owns the current <see cref="IVpuPortElementConnection"/> instance.
    /// </param>
    public VpuPortElementConnection(IVpuPortConnection owner)
    {
      // The check walks element, port, VPU and VPU owner, so Source is null unless the whole chain
      // still holds the element.
      this.sourceElement = new SimulationObjectReference<IVpuPortDataElement>(this.CheckVpuPortDataElementReference);
      this.destinationElements = new ReadOnlyReferenceCollection<IVpuPortDataElement>();
      this.owner = owner;
    }

    /// <summary>
    /// Gets a reference to the <see cref="IVpuPortDataElement"/> that is the source of the connection.
    /// </summary>
    public IVpuPortDataElement Source
    {
      get
      {
        // A source that is set but no longer part of its owner chain still reads as null.
        if (this.sourceElement.IsReferenceValid())
        {
          return this.sourceElement.Reference;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a read-only collection of references to the <see cref="IVpuPortDataElement"/> that are the targets of the connection.
    /// </summary>
    public IReadOnlyReferenceCollection<IVpuPortDataElement> Destinations
    {
      get
      {
        return this.destinationElements;
      }
    }

    /// <summary>
    /// Gets the initial value of the value exchange.
    /// </summary>
    public double InitialValue
    {
      get
      {
        if (this.Source != null)
        {
          return this.Source.InitialValue;
        }

        // 0 is returned when there is no valid source.
        return 0;
      }
    }

    /// <summary>
    /// Gets the <see cref="IVpuPortConnection"/> that is the owner of the current <see cref="IVpuPortElementConnection"/>.
    /// </summary>
    public IVpuPortConnection Owner
    {
      get
      {
        return this.owner;
      }
    }

    /// <summary>
    /// Gets a value to indicate whether <see cref="IVpuPortElementConnection"/> object fulfills all constraints.
    /// </summary>
    /// <param name="currentPhase">
    /// Indicates in which phase of the validation the method is called.
    /// </param>
    /// <returns>
    /// If constraints fulfilled, sets nothing.
    /// If constraints failed, on error set <see cref="ConstraintSeverity.Error" />.
    /// </returns>
    public ConstraintSeverity? Validate(ValidationPhase currentPhase)
    {
      ConstraintSeverity? severity = null;

      if (this.sourceElement == null)
      {
        OffSimMessageForwarder.Submit(new NullReferenceDetectedMessage("Source", this.Id.ToString()), OffSimMessageType.Error);
        severity = ConstraintSeverity.Error;
      }

      if (this.Destinations == null)
      {
        OffSimMessageForwarder.Submit(new NullReferenceDetectedMessage("Destinations", this.Id.ToString()), OffSimMessageType.Error);
        severity = ConstraintSeverity.Error;
      }

      // The remaining checks run only when source and destinations exist; each failed check
      // submits its own message, so all problems are reported, not just the first.
      if (severity == null)
      {
        // The source must not be a Target port; Source and Bidirectional ports may send.
        if (this.Source != null && this.Source.Owner != null && this.Source.Owner.Direction == VpuPortDirection.Target)
        {
          OffSimMessageForwarder.Submit(new VpuPortCannotBeUsedAsTargetPortMessage(this.Source.Owner.Name, this.Source.Owner.Id, Enum.GetName(typeof(VpuPortDirection), this.Source.Owner.Direction), ObjectModelResources.VpuPortConnectionTargetSource), OffSimMessageType.Error);
          severity = ConstraintSeverity.Error;
        }

        // ToList takes a snapshot of the destinations before they are iterated.
        foreach (var portElement in this.Destinations.ToList())
        {
          if (portElement != null && portElement.Owner != null)
          {
            // A destination must not be a Source port; Target and Bidirectional ports may receive.
            if (portElement.Owner.Direction == VpuPortDirection.Source)
            {
              OffSimMessageForwarder.Submit(new VpuPortCannotBeUsedAsTargetPortMessage(portElement.Owner.Name, portElement.Owner.Id, Enum.GetName(typeof(VpuPortDirection), portElement.Owner.Direction), ObjectModelResources.VpuPortConnectionTargetDestination), OffSimMessageType.Error);
              severity = ConstraintSeverity.Error;
            }

            if (portElement.Owner.Owner != null)
            {
              // A destination's port must still be listed by Id among its VPU's ports.
              if (portElement.Owner.Owner.VpuPorts.Contains(portElement.Owner.Id) == false)
              {
                var id = portElement.Owner.Id;
                OffSimMessageForwarder.Submit(new InvalidReferenceFoundMessage(id.ToString()), OffSimMessageType.Error);

                severity = ConstraintSeverity.Error;
              }
            }
          }
        }

        // The raw Reference is used here, not Source, so a set but stale source still gets the
        // loop checks.
        if (this.sourceElement.Reference != null)
        {
          if (this.sourceElement.Reference.Owner != null)
          {
            // Port-level loop: a destination element on the same port as the source.
            if (this.Destinations.Any(element => element.Owner == this.sourceElement.Reference.Owner))
            {
              OffSimMessageForwarder.Submit(new ConnectionLoopDetectedMessage(this.sourceElement.Reference.Owner.Name, this.sourceElement.Reference.Owner.Id), OffSimMessageType.Error);
              severity = ConstraintSeverity.Error;
            }

            // VPU-level loop: a destination on any port of the source's VPU.
            if (this.sourceElement.Reference.Owner.Owner != null && this.Destinations.Any(element => element.Owner != null && element.Owner.Owner == this.sourceElement.Reference.Owner.Owner))
            {
              OffSimMessageForwarder.Submit(new VpuMustNotBeConnectedToItselfMessage(this.sourceElement.Reference.Owner.Owner.Name, this.sourceElement.Reference.Owner.Owner.Id, this.sourceElement.Reference.Owner.Name, this.sourceElement.Reference.Owner.Id), OffSimMessageType.Error);
              severity = ConstraintSeverity.Error;
            }
          }
        }
        else
        {
          // A missing source is reported with the Id of the reference wrapper.
          OffSimMessageForwarder.Submit(new InvalidReferenceFoundMessage(this.sourceElement.Id.ToString()), OffSimMessageType.Error);
          severity = ConstraintSeverity.Error;
        }
      }

      return severity;
    }

    /// <summary>
    /// Checks for invalid references; this object has nothing to remove.
    /// </summary>
    public void CheckAndRemoveInvalidReferences()
    {
    }

    /// <summary>
    /// Changed dirty flag.
    /// </summary>
    /// <param name="sender">
    /// The sender object which triggers the change dirty flag.
    /// </param>
    /// <param name="propertyChangedEventArgs">
    /// Arguments to trigger the change of the dirty flag.
    /// </param>
    public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // The dirty flag is passed up to the owning port connection; only a connection without owner
      // marks itself.
      if (this.Owner != null)
      {
        this.Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
      }
      else
      {
        this.IsDirty = true;
      }
    }

    /// <summary>
    /// Sets a new source reference to a <see cref="IScalarVpuPort"/>.
    /// </summary>
    /// <param name="vpuPort">
    /// Reference to the source <see cref="IScalarVpuPort"/>.
    /// </param>
    public void SetSourcePortReference(IScalarVpuPort vpuPort)
    {
      // vpuPort.Element must not be null, or setting IsConnected throws NullReferenceException.
      this.sourceElement.Reference = vpuPort.Element;
      this.sourceElement.Reference.IsConnected = true;
    }

    /// <summary>
    /// Sets a new source reference to a <see cref="IVectorialVpuPort"/>.
    /// </summary>
    /// <param name="vpuPort">
    /// Reference to the source <see cref="IVectorialVpuPort"/>.
    /// </param>
    /// <param name="elementIndex">
    /// The index of the element of the vectorial port that will be the connection source.
    /// </param>
    public void SetSourcePortReference(IVectorialVpuPort vpuPort, uint elementIndex)
    {
      // FirstOrDefault gives null when no element has this index, and the next line then throws
      // NullReferenceException.
      var newSourceElement = vpuPort.Elements.FirstOrDefault(item => item.ElementIndex == elementIndex);
      this.sourceElement.Reference = newSourceElement;
      this.sourceElement.Reference.IsConnected = true;
    }

    /// <summary>
    /// Sets a new source reference to a <see cref="IVpuPortDataElement"/>.
    /// </summary>
    /// <param name="sourceElement">
    /// Reference to the <see cref="IVpuPortDataElement"/> that will be the new source.
    /// </param>
    public void SetSourceElementReference(IVpuPortDataElement sourceElement)
    {
      this.sourceElement.Reference = sourceElement;
      this.sourceElement.Reference.IsConnected = true;
    }

    /// <summary>
    /// Adds a new destination reference to a <see cref="IScalarVpuPort"/> to the list of destinations.
    /// </summary>
    /// <param name="vpuPort">
    /// Reference to the <see cref="IScalarVpuPort"/> to be added to the destinations list.
    /// </param>
    public void AddDestinationPortReference(IScalarVpuPort vpuPort)
    {
      // The destination keeps the source set at this moment; a later SetSource... call does not
      // update destinations already added.
      vpuPort.Element.SourceElementReference = this.sourceElement.Reference;
      this.destinationElements.Add(vpuPort.Element);
      this.NotifyDirtyFlag(this, new PropertyChangedEventArgs("AddDestinationPortReference"));
    }

    /// <summary>
    /// Adds a new destination reference to a <see cref="IVectorialVpuPort"/> to the list of destinations.
    /// </summary>
    /// <param name="vpuPort">
    /// Reference to the <see cref="IVectorialVpuPort"/> to be added to the destinations list.
    /// </param>
    /// <param name="elementIndex">
    /// The element index of the vectorial port, which will be the target of the connection.
    /// </param>
    public void AddDestinationPortReference(IVectorialVpuPort vpuPort, uint elementIndex)
    {
      // Null when no element has this index, and the next line then throws NullReferenceException.
      var destinationElement = vpuPort.Elements.FirstOrDefault(item => item.ElementIndex == elementIndex);
      destinationElement.SourceElementReference = this.sourceElement.Reference;
      this.destinationElements.Add(destinationElement);
      this.NotifyDirtyFlag(this, new PropertyChangedEventArgs("AddDestinationPortReference"));
    }

    /// <summary>
    /// Adds a new destination reference to a <see cref="IVpuPortDataElement"/> to the list of destinations.
    /// </summary>
    /// <param name="destinationElement">
    /// Reference to the <see cref="IVpuPortDataElement"/> to be added to the destinations list.
    /// </param>
    public void AddDestinationElementReference(IVpuPortDataElement destinationElement)
    {
      destinationElement.SourceElementReference = this.sourceElement.Reference;
      this.destinationElements.Add(destinationElement);
      this.NotifyDirtyFlag(this, new PropertyChangedEventArgs("AddDestinationElementReference"));
    }

    /// <summary>
    /// Removes all destination references to a particular <see cref="IVpuPortBase"/> from the list of destinations.
    /// </summary>
    /// <param name="vpuPort">
    /// Reference to the <see cref="IVpuPortBase"/> that should be removed from the destinations list.
    /// </param>
    public void RemoveAllDestinationPortReferences(IVpuPortBase vpuPort)
    {
      // Where is lazy; the ToArray below takes a snapshot so removing items does not disturb the
      // enumeration.
      var removeItems = this.destinationElements.Where(portElement => portElement.Owner == vpuPort);

      foreach (var item in removeItems.ToArray())
      {
        this.destinationElements.Remove(item);
        if (item.SourceElementReference != null)
        {
          item.SourceElementReference.IsConnected = false;
        }
        item.SourceElementReference = null;
        // One notification is raised per removed element.
        this.NotifyDirtyFlag(this, new PropertyChangedEventArgs("RemoveDestinationPortReference"));
      }
    }

    /// <summary>
    /// Removes a destination reference to a particular <see cref="IScalarVpuPort"/> from the list of destinations.
    /// </summary>
    /// <param name="vpuPort">
    /// Reference to the <see cref="IScalarVpuPort"/> that should be removed from the destinations list.
    /// </param>
    public void RemoveDestinationPortReference(IScalarVpuPort vpuPort)
    {
      // ToArray takes a snapshot so the collection can be changed inside the loop.
      foreach (var portElement in this.Destinations.ToArray().Where(vpuPortElement => vpuPortElement.Owner == vpuPort))
      {
        this.destinationElements.Remove(portElement);
        if (portElement.SourceElementReference != null)
        {
          portElement.SourceElementReference.IsConnected = false;
        }
        portElement.SourceElementReference = null;
        this.NotifyDirtyFlag(this, new PropertyChangedEventArgs("RemoveDestinationPortReference"));
        // Only the first matching element is removed; a scalar port has a single element.
        break;
      }
    }

    /// <summary>
    /// Removes a destination reference to a particular <see cref="IVectorialVpuPort"/> from the list of destinations.
    /// </summary>
    /// <param name="vpuPort">
    /// Reference to the <see cref="IVectorialVpuPort"/> that should be removed from the destinations list.
    /// </param>
    /// <param name="elementIndex">
    /// The index of the data element within the vectorial port that should be, the removed destination reference.
    /// </param>
    public void RemoveDestinationPortReference(IVectorialVpuPort vpuPort, uint elementIndex)
    {
      // Matches both the port and the element index, then removes only the first match.
      foreach (var portElement in this.Destinations.ToArray().Where(vpuPortElement => vpuPortElement.Owner == vpuPort && vpuPortElement.ElementIndex == elementIndex))
      {
        this.destinationElements.Remove(portElement);
        if (portElement.SourceElementReference != null)
        {
          portElement.SourceElementReference.IsConnected = false;
        }
        portElement.SourceElementReference = null;
        this.NotifyDirtyFlag(this, new PropertyChangedEventArgs("RemoveDestinationPortReference"));
        break;
      }
    }

    /// <summary>
    /// Pre check if the vpu port data element reference fulfills constraints
    /// </summary>
    /// <param name="dataElement">
    /// the vpu port data element to be checked
    /// </param>
    /// <returns>
    /// true if no constraint failed else false.
    /// </returns>
    private bool CheckVpuPortDataElementReference(IVpuPortDataElement dataElement)
    {
      // The element must be the one its owner exposes: a scalar port's Element, or one of a
      // vectorial port's Elements.
      return (dataElement != null) && (dataElement.Owner != null)
          && ((dataElement.Owner is IScalarVpuPort && (((IScalarVpuPort)dataElement.Owner).Element == dataElement))
          || (dataElement.Owner is IVectorialVpuPort && ((((IVectorialVpuPort)dataElement.Owner).Elements) != null) && ((((IVectorialVpuPort)dataElement.Owner).Elements).Contains(dataElement))))
          && this.CheckVpuPortReference(dataElement.Owner);
    }

    /// <summary>
    /// Pre check if the vpu port reference fulfills constraints
    /// </summary>
    /// <param name="port">
    /// the vpu port to be checked
    /// </param>
    /// <returns>
    /// true if no constraint failed else false.
    /// </returns>
    private bool CheckVpuPortReference(IVpuPortBase port)
    {
      // The port must be listed by its VPU; compared by object here, while Validate compares by
      // Id.
      return (port != null) && (port.Owner != null) && (port.Owner.VpuPorts != null) && (port.Owner.VpuPorts).Contains(port) && this.CheckVpuReference(port.Owner);
    }

    /// <summary>
    /// Pre check if the vpu reference fulfills constraints
    /// </summary>
    /// <param name="vpu">
    /// the vpu to be checked
    /// </param>
    /// <returns>
    /// true if no constraint failed else false.
    /// </returns>
    private bool CheckVpuReference(IVpu vpu)
    {
      // The VPU must be listed in its owner's Vpus; this closes the chain from element to VPU
      // owner.
      return (vpu != null) && (vpu.Owner != null) && (vpu.Owner.Vpus != null) && (vpu.Owner.Vpus).Contains(vpu);
    }
  }
}
