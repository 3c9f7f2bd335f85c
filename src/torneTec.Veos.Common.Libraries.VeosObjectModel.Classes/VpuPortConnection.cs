namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using torneTec.Veos.Common.Libraries.VeosCore;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Constants;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
    using torneTec.Veos.Common.Libraries.VeosTypes;

    /// <summary>
    /// Class that contains the connection of a VpuPort to a set of VpuPorts or VpuPortElements.
    /// VpuPorts (scalar/vectorial) and VpuPortElements are covered by the term VpuPortBase.
    /// </summary>
    internal class VpuPortConnection : SimulationObject, IVpuPortConnection
    {
        /// <summary>
        /// Reference to the source port
        /// </summary>
        private readonly SimulationObjectReference<IVpuPortBase> sourcePort;

        /// <summary>
        /// The element connections of the source port
        /// </summary>
        private readonly ReadOnlyElementCollection<IVpuPortElementConnection> sourceElements;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpuPortConnection"/> class.
        /// </summary>
        /// <param name="owner">Owner of the VpuPortConnection</param>
        public VpuPortConnection(ISimulationSystem owner)
        {
            // The reference is built with CheckVpuPortReference as its validity test, so the
            // source only counts as valid while the port is listed by its owner and that owner VPU
            // is listed by its own owner.
            this.sourcePort = new SimulationObjectReference<IVpuPortBase>(this.CheckVpuPortReference);
            this.sourceElements = new ReadOnlyElementCollection<IVpuPortElementConnection>();
            this.Owner = owner;
        }

        /// <summary>
        /// Gets the source port
        /// </summary>
        [Validation(Constraints.DefaultReferences)]
        public IVpuPortBase SourcePort
        {
            get
            {
                // A source that no longer resolves is reported as null, never as the stale object,
                // so callers must handle null.
                if (this.sourcePort.IsReferenceValid())
                {
                    return this.sourcePort.Reference;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the elements that are part of the source port
        /// </summary>
        [Validation(Constraints.DefaultReferences)]
        public IReadOnlyElementCollection<IVpuPortElementConnection> SourceElements
        {
            get
            {
                return this.sourceElements;
            }
        }

        /// <summary>
        /// Gets the array of destination ports that use this connection
        /// </summary>
        public IVpuPortBase[] DestinationPorts
        {
            get
            {
                // A set removes duplicates, so a destination port reached through several source
                // elements appears once. Example: a vectorial source of size 3 wired element-wise
                // into one vectorial port yields a single entry. Destinations with a null Owner
                // are left out.
                ISet<IVpuPortBase> destinationPorts = new HashSet<IVpuPortBase>();
                foreach (var destinations in this.sourceElements.Select(connection => connection.Destinations))
                {
                    destinationPorts.UnionWith(destinations.Where(connection => connection.Owner != null).Select(connection => connection.Owner));
                }

                return destinationPorts.ToArray();
            }
        }

        /// <summary>
        /// Gets the owner of the VpuPortConnection
        /// </summary>
        public ISimulationSystem Owner { get; private set; }

        /// <summary>
        /// Link specified VpuPort to source port property.
        /// This causes a clearance of the source ports list.
        /// </summary>
        /// <param name="vpuPort">Port to be added to source port list</param>
        public void SetSourcePortReference(IVpuPortBase vpuPort)
        {
            // Clearing the old element connections after setting the new source keeps element
            // connections from a previous source from surviving a change of source.
            this.sourcePort.Reference = vpuPort;
            this.sourceElements.Clear();

            // A scalar source gets exactly one element connection. A vectorial source gets one per
            // element, indexes 0 to ArraySize-1, so ArraySize 0 leaves the list empty. Any other
            // port kind sets the reference but adds no elements.
            if (vpuPort is IScalarVpuPort)
            {
                var elementConnection = new VpuPortElementConnection(this);
                elementConnection.SetSourcePortReference((IScalarVpuPort)vpuPort);
                this.sourceElements.Add(elementConnection);
            }
            else if (vpuPort is IVectorialVpuPort)
            {
                IVectorialVpuPort vectorialPort = (IVectorialVpuPort)vpuPort;
                for (uint index = 0; index < vectorialPort.ArraySize; index++)
                {
                    var elementConnection = new VpuPortElementConnection(this);
                    elementConnection.SetSourcePortReference(vectorialPort, index);
                    this.sourceElements.Add(elementConnection);
                }
            }
        }

        /// <summary>
        /// Link specified element of specified vectorial VpuPort to source elements property.
        /// </summary>
        /// <param name="vpuPort">The vectorial VpuPort to be added</param>
        /// <param name="elementIndex">The index of the element of the VpuPort to be added to the source elements list</param>
        public void SetSourcePortReference(IVectorialVpuPort vpuPort, uint elementIndex)
        {
            // Unlike the overload taking IVpuPortBase, this always leaves exactly one element
            // connection, for the given index of the given port.
            this.sourcePort.Reference = vpuPort;
            this.sourceElements.Clear();

            var elementConnection = new VpuPortElementConnection(this);
            elementConnection.SetSourcePortReference(vpuPort, elementIndex);
            this.sourceElements.Add(elementConnection);
        }

        /// <summary>
        /// Add specified VpuPort to destination ports list
        /// </summary>
        /// <param name="vpuPort">Port to be added to destination ports list</param>
        public void ConnectToVpuPort(IVpuPortBase vpuPort)
        {
            // Ports that are neither scalar nor vectorial are ignored without error. The vectorial
            // path maps elements by index, and its count is discarded.
            if (vpuPort is IScalarVpuPort)
            {
                this.ConnectToVpuPort((IScalarVpuPort)vpuPort);
            }
            else if (vpuPort is IVectorialVpuPort)
            {
                this.ConnectToVectorialVpuPort((IVectorialVpuPort)vpuPort);
            }
        }

        /// <summary>
        /// Add specified scalar vpu port to destination ports list
        /// </summary>
        /// <param name="vpuPort">Port to be added to destination ports list</param>
        public void ConnectToVpuPort(IScalarVpuPort vpuPort)
        {
            // Every source element gets the same scalar destination, so all elements of a
            // vectorial source feed that one port.
            foreach (var elementConnection in this.SourceElements)
            {
                elementConnection.AddDestinationPortReference(vpuPort);
            }
        }

        /// <summary>
        /// Add specified element of vectorial vpu port to destination ports list
        /// </summary>
        /// <param name="vpuPort">Port to be added to destination ports list</param>
        /// <param name="elementIndex">Element number of the specified vectorial vpu port to be added to destination ports list</param>
        public void ConnectToVpuPort(IVectorialVpuPort vpuPort, uint elementIndex)
        {
            // Every source element targets the same destination element index.
            foreach (var elementConnection in this.SourceElements)
            {
                elementConnection.AddDestinationPortReference(vpuPort, elementIndex);
            }
        }

        /// <summary>
        /// Add specified VpuPortElement to destination ports list
        /// </summary>
        /// <param name="elementToConnectTo">VpuPortElement to add to destination ports list</param>
        public void ConnectToVpuPort(IVpuPortDataElement elementToConnectTo)
        {
            foreach (var elementConnection in this.SourceElements)
            {
                elementConnection.AddDestinationElementReference(elementToConnectTo);
                // The flag is set inside the loop, so with no source elements the destination
                // element stays marked as unconnected.
                elementToConnectTo.IsConnected = true;
            }
        }

        /// <summary>
        /// Add a VectorialVpuPort to destination ports list
        /// </summary>
        /// <param name="vectorialVpuPort">VectorialVpuPort to add to destination ports list</param>
        /// <returns>The amount of destinations</returns>
        public uint ConnectToVectorialVpuPort(IVectorialVpuPort vectorialVpuPort)
        {
            // A null destination connects nothing and reports 0.
            if (vectorialVpuPort == null)
            {
                return 0;
            }

            uint counter = 0;
            foreach (var elementConnection in this.sourceElements)
            {
                // Source element i is wired to destination element i, stopping at the shorter of
                // the two. Example: 4 source elements into a port of ArraySize 3 connect elements
                // 0 to 2 and return 3. The fourth element gets no destination there.
                if (counter >= vectorialVpuPort.ArraySize)
                {
                    break;
                }

                elementConnection.AddDestinationPortReference(vectorialVpuPort, counter);
                counter++;
            }

            return counter;
        }

        /// <summary>
        /// Remove all destination port references that point to this VpuPort, regardless of the ElementIndex
        /// </summary>
        /// <param name="vpuPort">The port to be deleted</param>
        public void DisconnectFromVpuPort(IVpuPortBase vpuPort)
        {
            // The reference is removed from every source element, whatever element index it
            // pointed at.
            foreach (var elementConnection in this.SourceElements)
            {
                elementConnection.RemoveAllDestinationPortReferences(vpuPort);
            }
        }

        /// <summary>
        /// Remove a destination port references that point to a specific element of a specific vectorial VpuPort
        /// </summary>
        /// <param name="vpuPort">A vectorial VpuPort that has a destination pointing to one of its elements</param>
        /// <param name="elementIndex">The index of the element that is no longer connected</param>
        public void DisconnectFromVpuPort(IVectorialVpuPort vpuPort, uint elementIndex)
        {
            foreach (var elementConnection in this.SourceElements)
            {
                elementConnection.RemoveDestinationPortReference(vpuPort, elementIndex);
            }
        }

        /// <summary>
        /// Notify dirty flag.
        /// </summary>
        /// <param name="sender">The command that was responsible to emit this event</param>
        /// <param name="propertyChangedEventArgs">The property changed event arguments</param>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // With an owner, the change is forwarded so the owning system carries the dirty state.
            // Only an ownerless connection marks itself dirty.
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
        /// Removes invalid sim object references.
        /// </summary>
        public void CheckAndRemoveInvalidReferences()
        {
            // A source that no longer resolves, or is no longer listed by its owner VPU, gets this
            // connection removed from its owner.
            if (this.SourcePort == null || !this.SourcePort.Owner.VpuPorts.Contains(this.SourcePort))
            {
                this.Owner.RemoveVpuPortConnection(this);
            }

            // DestinationPorts builds a new array on each read, so disconnecting inside this loop
            // does not alter the sequence being iterated.
            foreach (IVpuPortBase port in this.DestinationPorts)
            {
                if (port != null && !port.Owner.VpuPorts.Contains(port))
                {
                    this.DisconnectFromVpuPort(port);
                }
            }

            // DestinationPorts is read again after the disconnects, so a connection left with no
            // destinations is removed.
            if (!this.DestinationPorts.Any())
            {
                this.Owner.RemoveVpuPortConnection(this);
            }

            // Element connections that hold references clean up their own.
            foreach (IVpuPortElementConnection connection in this.SourceElements)
            {
                if (connection is IReferenceHolder)
                {
                    ((IReferenceHolder)connection).CheckAndRemoveInvalidReferences();
                }
            }
        }

        /// <summary>
        /// Check VpuPort source and destinations
        /// </summary>
        /// <param name="currentPhase">Validation phase flag</param>
        /// <returns>Message severity of this validation</returns>
        public ConstraintSeverity? Validate(ValidationPhase currentPhase)
        {
            // Null means no problem was found. A failed check sets Error but does not stop the
            // later checks, so every problem found gets its own message.
            ConstraintSeverity? result = null;

            // check null source reference
            if (this.sourcePort == null)
            {
                OffSimMessageForwarder.Submit(new NullReferenceDetectedMessage("SourcePort", this.Id.ToString()), OffSimMessageType.Whiteboard);
                result = ConstraintSeverity.Error;
            }

            // check invalid source reference
            if (!result.HasValue)
            {
                // A resolvable source whose direction is Target cannot drive a connection.
                if (!this.sourcePort.IsReferenceValid())
                {
                    OffSimMessageForwarder.Submit(new InvalidReferenceFoundMessage(this.Id.ToString()), OffSimMessageType.Whiteboard);
                    result = ConstraintSeverity.Error;
                }
                else if (this.SourcePort != null && this.SourcePort.Direction == VpuPortDirection.Target)
                {
                    OffSimMessageForwarder.Submit(
                        new VpuPortCannotBeUsedAsTargetPortMessage(this.SourcePort.Name, this.SourcePort.Id, Enum.GetName(typeof(VpuPortDirection), this.SourcePort.Direction), ObjectModelResources.VpuPortConnectionTargetSource), OffSimMessageType.Whiteboard);
                    result = ConstraintSeverity.Error;
                }

                // check null destination/s
                foreach (var destinationPort in this.DestinationPorts.ToArray())
                {
                    // Destinations must pass the same owner and VPU listing test as the source,
                    // and a Source-direction port cannot be a destination.
                    if (!this.CheckVpuPortReference(destinationPort))
                    {
                        OffSimMessageForwarder.Submit(new InvalidReferenceFoundMessage(this.Id.ToString()), OffSimMessageType.Whiteboard);
                        result = ConstraintSeverity.Error;
                    }
                    else if (destinationPort.Direction == VpuPortDirection.Source)
                    {
                        OffSimMessageForwarder.Submit(
                        new VpuPortCannotBeUsedAsTargetPortMessage(destinationPort.Name, destinationPort.Id, Enum.GetName(typeof(VpuPortDirection), destinationPort.Direction), ObjectModelResources.VpuPortConnectionTargetDestination), OffSimMessageType.Whiteboard);
                        result = ConstraintSeverity.Error;
                    }
                }

                // These checks read SourcePort and its Owner, so they run only when the source
                // resolves.
                if (this.sourcePort.IsReferenceValid())
                {
                    // check connection loop
                    if (this.DestinationPorts.Contains(this.SourcePort))
                    {
                        // The source port also appears among its own destinations.
                        OffSimMessageForwarder.Submit(new ConnectionLoopDetectedMessage(this.SourcePort.Name, this.SourcePort.Id), OffSimMessageType.Whiteboard);
                        result = ConstraintSeverity.Error;
                    }

                    // check VPU is not connected to itself
                    if (this.DestinationPorts.Any(port => port.Owner == this.SourcePort.Owner))
                    {
                        // Any destination on the same VPU as the source is rejected, not only the
                        // source port itself.
                        OffSimMessageForwarder.Submit(new VpuMustNotBeConnectedToItselfMessage(this.SourcePort.Owner.Name, this.SourcePort.Owner.Id, this.SourcePort.Name, this.SourcePort.Id), OffSimMessageType.Whiteboard);
                        result = ConstraintSeverity.Error;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if the provided VpuPort is present in the VpuPortOwner port list
        /// </summary>
        /// <param name="port">The VpuPort to be checked</param>
        /// <returns><c>true</c> if VpuPort is valid, <c>false</c> otherwise</returns>
        private bool CheckVpuPortReference(IVpuPortBase port)
        {
            // The check fails on null at any step. The port must be listed by its owner VPU, and
            // that VPU by its own owner.
            return port != null && port.Owner != null && port.Owner.VpuPorts != null && port.Owner.VpuPorts.Contains(port)
                && this.CheckVpuReference(port.Owner);
        }

        /// <summary>
        /// Checks if the provided Vpu is present in the VeosReference VPU list
        /// </summary>
        /// <param name="vpu">The VPU to be checked</param>
        /// <returns><c>true</c> if VPU is valid, <c>false</c> otherwise</returns>
        private bool CheckVpuReference(IVpu vpu)
        {
            return vpu != null && vpu.Owner != null && vpu.Owner.Vpus != null && vpu.Owner.Vpus.Contains(vpu);
        }
    }
}
