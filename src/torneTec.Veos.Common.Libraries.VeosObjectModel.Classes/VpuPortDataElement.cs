namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using torneTec.Veos.Common.Libraries.VeosCore;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
    using torneTec.Veos.Common.Libraries.VeosTypes;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// VPUPortElement class represents a data element of a vector VPU port
    /// </summary>
    internal class VpuPortDataElement : NamedSimulationObject, IVpuPortDataElement
    {
        /// <summary>
        /// The port that is the owner of this element
        /// </summary>
        private readonly IVpuPortBase owner;

        /// <summary>
        /// The element index (only for vector ports)
        /// </summary>
        private readonly uint elementIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpuPortDataElement"/> class.
        /// </summary>
        /// <param name="owner">The owner of the element</param>
        /// <param name="elementIndex">The index of the element for vector ports</param>
        public VpuPortDataElement(IVpuPortBase owner, uint elementIndex)
        {
            this.owner = owner;
            this.elementIndex = elementIndex;

            string postfix = string.Empty;
            // Only elements of vectorial ports get their index as name postfix; a scalar port's
            // element gets an empty postfix.
            if (owner is IVectorialVpuPort)
            {
                // Invariant culture keeps the digits independent of the user's locale.
                postfix = Convert.ToString(elementIndex, CultureInfo.InvariantCulture);
            }

            // The default name resource receives the postfix as its format argument, e.g. element
            // 3 of a vectorial port passes "3".
            this.Name = string.Format(ObjectModelResources.VpuPortDataElementDefaultName, postfix);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VpuPortDataElement"/> class.
        /// Default constructor to simplify ref tools connections. Uses 0 as elementIndex.
        /// </summary>
        /// <param name="owner">The owner of the element</param>
        public VpuPortDataElement(IVpuPortBase owner)
            : this(owner, 0)
        {
            // Empty
        }

        /// <summary>
        /// Get the internal access index with applied index offset for vectorial ports.
        /// </summary>
        public uint InternalAccessIndex
        {
            get
            {
                // A scalar port ignores elementIndex, so its element reads at the port's own
                // AccessIndex.
                uint index = 0;
                if (this.owner is IVectorialVpuPort)
                {
                    index = this.elementIndex;
                }

                // Example: a vectorial port with AccessIndex 10 gives element 3 the index 13.
                return Convert.ToUInt32(this.owner.AccessIndex + index);
            }
        }

        /// <summary>
        /// Gets the element index for vector ports
        /// </summary>
        public uint ElementIndex
        {
            get
            {
                return this.elementIndex;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element is connected to another element.
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        /// Gets or sets the sourceElement reference link
        /// </summary>
        public IVpuPortDataElement SourceElementReference { get; set; }

        /// <summary>
        /// Gets or sets the ports initial value.
        /// </summary>
        [Validation(Constraints.NotNaN, OverriddenSeverity = ConstraintSeverity.Error)]
        public double InitialValue { get; set; }

        /// <summary>
        /// Gets the owner of the port.
        /// </summary>
        [Validation(Constraints.NotNull, ExecutionPhase = ValidationPhase.OnlineExecution, OverriddenSeverity = ConstraintSeverity.Error)]
        public IVpuPortBase Owner
        {
            get
            {
                return this.owner;
            }
        }

        /// <summary>
        /// Gets the icon
        /// </summary>
        public Image TypeIcon
        {
            get
            {
                // The owner must be set; any direction other than these three makes the getter
                // throw.
                switch (this.owner.Direction)
                {
                    case VpuPortDirection.Target:
                        return ObjectModelResources.VpuPortIn;
                    case VpuPortDirection.Bidirectional:
                        return ObjectModelResources.VpuPortInOut;
                    case VpuPortDirection.Source:
                        return ObjectModelResources.VpuPortOut;
                    default:
                        throw new Exception("VpuPort: Direction not set");
                }
            }
        }

        /// <summary>
        /// Notify dirty flag.
        /// </summary>
        /// <param name="sender">The command that was responsible to emit this event</param>
        /// <param name="propertyChangedEventArgs">The property changed event arguments</param>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The dirty flag is passed up to the owning port; only an element without owner marks
            // itself.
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
        /// Validate the VpuPortDataElement's properties
        /// </summary>
        /// <param name="currentPhase">Validation phase flag</param>
        /// <returns>Message severity of this validation</returns>
        public ConstraintSeverity? Validate(ValidationPhase currentPhase)
        {
            ConstraintSeverity? result = null;

            if (this.Owner is IVectorialVpuPort)
            {
                var vectorialOwner = (IVectorialVpuPort)this.Owner;
                // Valid indices are 0 to ArraySize - 1, e.g. ArraySize 4 allows 0..3, so index 4
                // is reported.
                if (this.elementIndex >= vectorialOwner.ArraySize)
                {
                    // Convert.ToInt32 throws OverflowException for a value above int.MaxValue.
                    OffSimMessageForwarder.Submit(new VpuPortConnectionInvalidMessage(vectorialOwner.Name, vectorialOwner.Id, Convert.ToInt32(this.elementIndex), Convert.ToInt32(vectorialOwner.ArraySize)), OffSimMessageType.Whiteboard);
                    result = ConstraintSeverity.Error;
                }
            }

            // Null means no problem was found; scalar owners are never checked here.
            return result;
        }
    }
}
