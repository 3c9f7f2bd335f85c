namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base
{
   using System;
   using System.ComponentModel;

   using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
   
   /// <summary>
   /// Base class for all objects of the simulation model (<see cref="ISimulationObject"/>)
   /// that are managed by the major simulation model object maanger <see cref="ISimulationObject"/>.
   /// </summary>
   public abstract class SimulationObject : ISimulationObject
   {
      /// <summary>
      /// Backing field for the custom event accessors; it is replaced only through
      /// Interlocked.CompareExchange, never assigned directly.
      /// </summary>
      private PropertyChangedEventHandler propertyChanged;
      
      /// <summary>
      /// Must be implemented in derived classes in order to set the overall dirty flag for a class.
      /// </summary>
      public abstract void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs);
      
      /// <summary>
      /// Constructor for a new object of type <see cref="SimulationObject"/> by initializing its id with a new guid.
      /// </summary>
      public SimulationObject():this(Guid.NewGuid()) 
      {
      }

      /// <summary>
      /// Constructor for a new object of type <see cref="SimulationObject"/> and a predefined id.
      /// </summary>
      public SimulationObject(Guid id) 
      {
         // Id has a public setter, so it can be replaced after construction; the parameterless
         // constructor starts with a fresh Guid.
         this.Id = id;
      }

      /// <summary>
      /// Id of this <see cref="ISimulationObject"/>. 
      /// </summary>
      /// <remarks>
      /// This is the common way to reference object graph elements.
      /// </remarks>
      [Validation(Constraints.NonNull, OverriddenSeverity = ConstraintSeverity.Warning, ExecutionPhase = ValidationPhase.AfterDeserialization | ValidationPhase.Connect)]
      public Guid Id { get; set; }

      /// <summary>
      /// Use this property in order to check if <see cref="ISimulationObject"/> has been modified.
      /// </summary>
      public bool IsDirty { get; set; }
      
      /// <summary>
      /// Raises the <see cref="PropertyChanged"/> event with the given event args.
      /// Can be overridden in derived classes.
      /// </summary>
      protected virtual void NotifyPropertyChangedEx(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
      {
         if(null != this.propertyChanged)
         {
            this.propertyChanged(this, propertyChangedEventArgs);
         }
      }
      
      /// <summary>
      /// Event to report changed properties, which might come in handy in order to update
      /// GUIs.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged
      {
         // Lock-free subscribe: build a combined delegate from a snapshot and publish it only if
         // the field still holds that snapshot. Otherwise retry with the value another thread
         // wrote, so concurrent subscriptions are not lost.
         add 
         { 
            PropertyChangedEventHandler handler = this.propertyChanged;
            PropertyChangedEventHandler expected;

            do 
            {
               expected = handler;
               // Delegate.Combine returns value itself when expected is null, so the first
               // subscriber needs no special case.
               PropertyChangedEventHandler newValue = (PropertyChangedEventHandler) System.Delegate.Combine(expected, value);
               // CompareExchange returns the field's previous content; if that differs from
               // expected, another thread changed it and the loop repeats.
               handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newValue, expected);

            } while (handler != expected ) ;
         }
         // Same compare-and-swap loop as add. Removing a handler that is not subscribed leaves the
         // delegate unchanged, and removing the last one leaves the field null.
         remove
         { 
            PropertyChangedEventHandler handler = this.propertyChanged;
            PropertyChangedEventHandler expected;

            do 
            {
               expected = handler;
               PropertyChangedEventHandler newValue = (PropertyChangedEventHandler) System.Delegate.Remove(expected, value);
               handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newValue, expected);

            } while (handler != expected ) ;
         }
      }
   }

   /// <summary>
   /// Base class for simulation objects that carry a name.
   /// </summary>
   public abstract class NamedSimulationObject : SimulationObject, INamedSimulationObject
   {
      /// <summary>
      /// Protected default constructor that takes care of initializing the object id.
      /// </summary>
      protected NamedSimulationObject() : base()
      {
      }

      /// <summary>
      /// Name of this <see cref="ISimulationObject"/>.
      /// </summary>
      [Validation(Constraints.NonNull, OverriddenSeverity = ConstraintSeverity.Error, ExecutionPhase = ValidationPhase.AfterDeserialization) ]
      [Validation(Constraints.UniqueName, OverriddenSeverity = ConstraintSeverity.Error)]
      public string Name { get; set; }
   }
}
