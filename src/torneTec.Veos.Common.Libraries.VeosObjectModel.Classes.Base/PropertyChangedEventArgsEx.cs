namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base
{
   using System;
   using System.ComponentModel;
   
   /// <summary>
   /// Instead of ensuring events to be filled up with correct information when calling the
   /// event, we create the event data on demand. This is the decorator base class for typed
   /// event args that provide statically typed access to all required information.
   /// </summary>
   public class PropertyChangedEventArgsEx<TSource> : PropertyChangedEventArgs
   {
      private readonly TSource sender; 
      private readonly Func<TSource,object> getPropertyValue;

      private bool valueUpdated;
      private object propertyValue;
      
      /// <summary>
      /// The property value is not computed here: getPropertyValue is stored and only called when
      /// GetPropertyValue runs, with Sender as its argument.
      /// </summary>
      public PropertyChangedEventArgsEx(TSource sender, string propertyName, Func<TSource,object> getPropertyValue):base(propertyName)
      {
         this.sender = sender;
         this.getPropertyValue = getPropertyValue;
      }

      /// <summary>
      /// Creates a new instance of PropertyChangedEventArgsEx and assigns it the given property value.
      /// </summary>
      protected PropertyChangedEventArgsEx(TSource sender, string propertyName, object propertyValue):this(sender,propertyName,(Func<TSource,object>)null)
      {
         // The delegate is null on this path, so the value passed in is stored directly and
         // valueUpdated marks that it was supplied.
         this.propertyValue = propertyValue;
         this.valueUpdated = true;
      }
      
      /// <summary>
      /// Called to retrieve the property value as part of argument retrieval. This can be overiden
      /// to provide for type specific retrieval of the property. The default implementation just
      /// returns the value as an object. 
      /// </summary>
      protected virtual object GetPropertyValue()
      {
         // This throws if the value-taking constructor was used, because the delegate is null
         // then; derived classes using that constructor must override this method.
         return this.getPropertyValue(Sender);
      }
      
      /// <summary>
      /// Returns the sender of this event, which is the object on which the property changed.
      /// </summary>
      public TSource Sender
      {
         get { return this.sender; }
      }
   }
   
   /// <summary>
   /// Decorator event args for the purpose of type safe access on the event io.
   /// </summary>
   public sealed class PropertyChangedEventArgsEx<TSource,TValue> : PropertyChangedEventArgsEx<TSource>, IPropertyChangedEventArgs<TSource, TValue>
   {
      /// <summary>
      /// Kept as TValue so PropertyValue returns it without a cast; the base class stores the same
      /// value only as object.
      /// </summary>
      private readonly TValue propertyValue;

      /// <summary>
      /// Returns the new property value ob the event as its actual type.
      /// </summary>
      public TValue PropertyValue
      {
         get { return this.propertyValue; }
      }

      /// <summary>
      /// Creates a new instance of PropertyChangedEventArgsEx&lt;TSource,TValue&gt;.
      /// </summary>
      public PropertyChangedEventArgsEx(TSource sender, TValue propertyValue, string propertyName)
          :base(sender, propertyName, propertyValue)
      {
         this.propertyValue = propertyValue; 
      }
      
      /// <summary>
      /// Always returns the property value as its actual type.
      /// </summary>
      protected sealed override object GetPropertyValue()
      {
         // Sealed so no further subclass can make the object view differ from the typed
         // PropertyValue.
         return this.PropertyValue;
      }
      
      /// <summary>
      /// Returns the new property value.
      /// </summary>
      object IPropertyChangedEventArgs.PropertyValue
      {
         // Explicit implementation gives the non-generic interface an object view without hiding
         // the typed PropertyValue.
         get { return this.PropertyValue; }
      }
   }
}
