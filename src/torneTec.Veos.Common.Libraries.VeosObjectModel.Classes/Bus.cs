namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
   using System;
   using System.Linq;
   using torneTec.Veos.Common.Libraries.VeosCore;
   using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
   using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
   using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
   using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
   using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
   using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
   using torneTec.Veos.Common.Libraries.VeosTypes;
   using torneTec.Veos.Common.Libraries.VeosObjectModel.ET;
   using Image = System.Drawing.Image;

   /// <summary>
   /// Class implements the <see cref="IBus"/> interface.
   /// </summary>
   class Bus : NamedSimulationObject, IBus
   {
      #region construction and properties

      /// <summary>
      /// Creates a new instance of a bus.
      /// </summary>
      public Bus()
      {
         // Messages are held in an element collection the bus owns. The public property exposes
         // only the read-only interface, so changes go through the add and remove methods below.
         this.BusMessages = new ReadOnlyElementCollection<IBusMessage>();

         // Controllers are only referenced. CheckBusControllerReference is the rule the collection
         // applies when pruning invalid references.
         this.BusControllers = new ReadOnlyReferenceCollection<IBusController>(CheckBusControllerReference);
      }

      /// <summary>
      /// Owner (Parent) Simulation system.
      /// </summary>
      [Validation(Constraints.ValidReference, OverriddenSeverity = ConstraintSeverity.Error, ExecutionPhase = ValidationPhase.AfterDeserialization | ValidationPhase.Connect)]
      public ISimulationSystem Owner
      {
         get;
         // Only code in this assembly can attach a bus to its owning system.
         internal set;
      }

      /// <summary>
      /// Gets or sets the used channel type.
      /// </summary>
      public BusProtocolType ProtocolType { get; 
      set; }

      /// <summary>
      /// Gets or sets the transmission rate of the bus in bits per second.
      /// </summary>
      [Validation(Constraints.InRange, OverriddenSeverity = ConstraintSeverity.Error, ExecutionPhase = ValidationPhase.AfterDeserialization)]
      public uint BitsPerSecond { get;
      set; }

      /// <summary>
      /// Gets all <see cref="IBusMessage"/>s that are sent over this bus.
      /// </summary>
      [Validation(Constraints.NonNull, OverriddenSeverity = ConstraintSeverity.Warning, ExecutionPhase = ValidationPhase.AfterDeserialization | ValidationPhase.Connect)]
      public IReadOnlyElementCollection<IBusMessage> BusMessages { get; private set; }

      /// <summary>
      /// Gets all the <see cref="IBusController"/>s that are connected to this bus.
      /// </summary>
      [Validation(Constraints.NonNull, OverriddenSeverity = ConstraintSeverity.Warning, ExecutionPhase = ValidationPhase.AfterDeserialization)]
      [Validation(Constraints.NonNull, OverriddenSeverity = ConstraintSeverity.Information, ExecutionPhase = ValidationPhase.BeforeSerialization)]
      public IReadOnlyReferenceCollection<IBusController> BusControllers { get; private set; }

      /// <summary>
      /// Gets the bus icon from resources.
      /// </summary>
      public Image TypeIcon
      {
         get { return ObjectModelResources.Bus; }
      }

      #endregion construction and properties
      
      #region operations

      /// <summary>
      /// Creates a new <see cref="IBusMessage"/> within the bus.
      /// </summary>
      /// <param name="id">Identifier of the <see cref="IBusMessage"/>.</param>
      /// <returns>The newly created Bus <see cref="IBusMessage"/>.</returns>
      public IBusMessage AddNewBusMessage(Guid id)
      {
         IBusMessage newBusMessage;

         // The concrete message type is fixed at creation from the current ProtocolType. Changing
         // ProtocolType later does not convert messages that already exist.
         switch (this.ProtocolType)
         {
            case BusProtocolType.CAN:
               // Owner is set before the message is added, so the collection never holds a message
               // without an owner.
               newBusMessage = new CanBusMessage { Owner = this, Id = id };
               break;

            default:
               newBusMessage = new BusMessage { Owner = this, Id = id };
               break;
         }
         
         ((ReadOnlyElementCollection<IBusMessage>)this.BusMessages).Add(newBusMessage);

         return newBusMessage;
      }

      /// <inheritdoc />
      public void AddBusMessage(IBusMessage busMessage)
      {
         ((BusMessage)busMessage).Owner = this;

         ((ReadOnlyElementCollection<IBusMessage>)this.BusMessages).Add(busMessage);
      }

      /// <inheritdoc />
      public void RemoveBusMessage(IBusMessage busMessage)
      {
         ((ReadOnlyElementCollection<IBusMessage>)this.BusMessages).Remove(busMessage);
      }
   
      /// <inheritdoc />
      public void AddBusControllerReference(IBusController busController)
      {
         ((ReadOnlyReferenceCollection<IBusController>)this.BusControllers).Add(busController);
      }

      /// <inheritdoc />
      public void RemoveBusControllerReference(IBusController busController)
      {
         ((ReadOnlyReferenceCollection<IBusController>)this.BusControllers).Remove(busController);
      }
   
      /// <summary>
      /// Validates severity.
      /// </summary>
      public ConstraintSeverity? Validate(ValidationPhase currentPhase)
      {
         // Null means no finding. An empty bus yields Warning, and duplicate CAN frame identifiers
         // yield Error.
         ConstraintSeverity? constraintSeverity = new ConstraintSeverity?();

         if (null != this.BusMessages)
         {
            if (0 == this.BusMessages.Count)
            {
               OffSimMessageForwarder.Submit(new BusContainsNoMessagesMessage(this.Name, this.Id), OffSimMessageType.Error);
               
               constraintSeverity = ConstraintSeverity.Warning;
            }
         
            // Frame identifiers are checked for uniqueness only on CAN buses.
            if (this.ProtocolType == BusProtocolType.CAN)
            {
               UniquenessCheck<uint, IBusMessage> uniqueness = new UniquenessCheck<uint, IBusMessage>(message => message.FrameIdentifier);

               uniqueness.AppendAll(this.BusMessages);

               if (uniqueness.NonUniqueItems.Any())
               {
                  foreach (IBusMessage message in uniqueness.NonUniqueItems)
                  {
                     // Convert.ToInt32 throws OverflowException for a frame identifier above
                     // Int32.MaxValue.
                     OffSimMessageForwarder.Submit(
                        new PDUIdentifierInvalidMessage(
                           this.Name,
                           this.Id,
                           Convert.ToInt32(message.FrameIdentifier),
                           ObjectModelResources.BusMessageContainerBus,
                           ObjectModelResources.BusMessageIdentifierTypeFrame),
                        OffSimMessageType.Error);
                  }

                  // Error replaces any Warning set above for an empty bus.
                  constraintSeverity = ConstraintSeverity.Error;
               }
            }
         }

         return constraintSeverity;
      }

      /// <summary>
      /// Checks for valid references. Which means:
      /// 
      ///   a) item not null
      ///   b) item.Owner not null
      ///   c) contained in Owner.X
      ///   d) recursion on item.Owner
      /// </summary>      
      public void CheckAndRemoveInvalidReferences()
      {
         ((IReferenceHolder) BusControllers).CheckAndRemoveInvalidReferences();
      }

      /// <summary>
      /// A controller reference is valid only if its owner lists it and that owner is itself listed
      /// in its own owner's Vpus. Each &amp;&amp; step runs only if the previous one passed, so no
      /// null is dereferenced.
      /// </summary>
      private bool CheckBusControllerReference(IBusController item)
      {
         bool result = item != null;
         result = result && item.Owner != null;
         result = result && item.Owner.BusControllers != null;
         result = result && item.Owner.BusControllers.Contains(item);
         // The controller's Owner is passed as an IVpu, so the chain is checked two levels up.
         result = result && CheckVpuReference(item.Owner);

         return result;

      }
      /// <summary>
      /// Checks item referencens. This is useful in conjunction
      /// with a ReferenceCollection.
      /// </summary>
      /// <param name="item">Item to check a reference for</param>
      /// <returns>True if the reference is valid, false otherwise
      /// </returns>
      private bool CheckVpuReference(IVpu item)            
      {
         // Same short-circuit pattern: each property is read only after the one before it proved
         // non-null.
         bool result = item != null;
         result = result && item.Owner != null;
         result = result && item.Owner.Vpus != null;
         result = result && item.Owner.Vpus.Contains(item);

         return result;
      }
      #endregion operations
      
      /// <summary>
      /// For implementation details see NotifyDirtyFlag in <see cref="SimulationObject">SimulationObject</see>.
      /// This method is called when the Dirty flag of this <see cref="Bus"/> has to be notified.
      /// </summary>
      /// <param name="sender">The object where the notification is originating from. (Where the PropertyChangedEvent was raised)</param>
      /// <param name="propertyChangedEventArgs">Contains information about the property that raised the update.</param>
      public override void NotifyDirtyFlag(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
      {
         // Dirty notifications are forwarded to the owning system. A bus without an owner drops
         // them.
         if (null != this.Owner)
         {
            this.Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
         }
      }
   }
}
