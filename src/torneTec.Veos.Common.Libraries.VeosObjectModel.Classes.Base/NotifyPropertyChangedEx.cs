namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base
{
   using System;
   using System.ComponentModel;

   /// <summary>
   /// This class is supposed to ease use of INotifyPropertyChanged in object hierarchies and provide
   /// backwards compatibility with the widely used INotifyPropertyChanged.
   /// </summary>
   public static class NotifyPropertyChangedEx
   {
      /// <summary>
      /// Changes the property value to a new value while checking for equality
      /// before changing and invokes the changed event handler if required.
      /// In order to work, this method has to be called from within the set accessor
      /// of the property. 
      /// 
      /// The signature of the method is very complicated, but will considerably ease the coding
      /// required at the send site of the INotifyPropertyChanged event. 
      /// 
      /// Usage: this.SetPropertyValue(ref this.boolValue, value, ()=>{}, this.NotifyDirtyFlag);
      /// </summary>
      /// <typeparam name="TSource">Type of source from which SetPropertyValue is invoked</typeparam>
      /// <typeparam name="TValue">Return type of the property/Field type from which the value is retrieved</typeparam>
      /// <param name="source">The object for which the property changes</param>
      /// <param name="propertyField">The property field in the property set method</param>
      /// <param name="newValue">The new value to assign to the property</param>
      /// <param name="emptyAction">An empty action such as ()=>{}, created within the set accessor, from which the property name is derived.</param>
      public static void SetPropertyValue<TSource,TValue>(this TSource source, ref TValue propertyField, TValue newValue, Action emptyAction, PropertyChangedEventHandler changedEventHandler=null,PropertyChangingEventHandler changingEventHandler=null) 
      where TSource:INotifyPropertyChanged
      {
         // DoSetPropertyValue takes the changing handler before the changed one, the reverse of
         // this method's parameter order, so the two arguments are passed swapped on purpose.
         DoSetPropertyValue<TSource, TValue>(source, ref propertyField, newValue, emptyAction, changingEventHandler, changedEventHandler);
      }

      private static void DoSetPropertyValue<TSource,TValue>(
         TSource source, ref TValue propertyField, 
         TValue newValue, Action emptyAction,
         PropertyChangingEventHandler changingEventHandler, PropertyChangedEventHandler changedEventHandler)
      {
         string name = null;
         
         // object.Equals also handles null on either side; an equal value leaves the field
         // untouched and raises no event.
         if (!object.Equals(propertyField, newValue)) 
         {
            propertyField = newValue; 
            
            if (changedEventHandler != null) 
            {
               // The name is derived only when a handler will receive it, so the delegate
               // inspection is skipped otherwise.
               name = GetPropertyName(emptyAction);

               changedEventHandler(source, new PropertyChangedEventArgsEx<TSource, TValue>(source, newValue, name));
            }
         }
      }

      /// <summary>
      /// Try to use reversing in order to get to the property name from the
      /// empty lambda lock.
      /// </summary>
      /// <param name="emptyAction">The delegate which is to be used</param>
      public static string GetPropertyName(Delegate emptyAction)
      {
         string name = emptyAction.Method.Name;
        
         // The property name is taken from index 5 up to the last '>' of the method name, e.g.
         // "<set_Value>b__0": last '>' at 10, length 10 - 5 = 5, result "Value". A name with no
         // '>' past index 4 gives a negative length and throws ArgumentOutOfRangeException.
         string realName = name.Substring(5, name.LastIndexOf('>') - 5);
         
         return realName;
      }
   }
}
