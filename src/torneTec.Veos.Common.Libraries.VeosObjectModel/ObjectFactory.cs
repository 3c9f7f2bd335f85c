namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
  using torneTec.Veos.Common.Libraries.VeosCore;
  using torneTec.Veos.Common.Libraries.VeosCore.Core;
  using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
  using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
  using System;
  using System.Linq;
  using System.Reflection;

  /// <summary>Factory class to create instances of RootObject derived classes by it type</summary>
  static public class ObjectFactory
  {
    /// <summary>Method to instantiate a root object with the specified name</summary>
    /// <typeparam name="TRootType">Requested object type to create instance of</typeparam>
    /// <param name="name">Name to assign to the root object</param>
    /// <returns>Instance of the RootObject derived class</returns>
    public static TRootType CreateNew<TRootType>(string name) where TRootType : IRootObject
    {
      // A fresh Guid is generated on every call, so two calls never share an id.
      TRootType result = CreateNew<TRootType>(Guid.NewGuid());

      // default(TRootType) is null here; it comes back when the type cannot be resolved. Name is
      // set only on a real instance.
      if (null == result)
      {
        return default(TRootType);
      }

      result.Name = name;
      return result;
    }

    /// <summary>Method to instantiate a root object with the specified id and name</summary>
    /// <typeparam name="TRootType">Requested object type to create instance of</typeparam>
    /// <param name="id">Id to assign to the root object</param>
    /// <param name="name">Name to assign to the root object</param>
    /// <returns>Instance of the RootObject derived class</returns>
    public static TRootType CreateNew<TRootType>(Guid id, string name) where TRootType : IRootObject
    {
      TRootType result = CreateNew<TRootType>(id);

      if (null == result)
      {
        return default(TRootType);
      }

      result.Name = name;
      return result;
    }

    /// <summary>Method to instantiate a root object with the specified id</summary>
    /// <typeparam name="TRootType">Requested object type to create instance of</typeparam>
    /// <param name="id">Id to assign to the root object</param>
    /// <returns>Instance of the RootObject derived class</returns>
    public static TRootType CreateNew<TRootType>(Guid id) where TRootType : IRootObject
    {
      Type requestedType = typeof(TRootType);
      // IRootObject itself is refused outright, so no lookup is tried for it.
      if (requestedType == typeof(IRootObject))
      {
        return default(TRootType);
      }

      // Only interface type arguments are resolved. Any other type falls through to default.
      if (requestedType.IsInterface)
      {
        var types = typeof(ObjectFactory).Assembly.GetTypes()
                            .Cast<Type>()
                            .Where(declaredType => (null != declaredType) && declaredType.IsClass && !declaredType.IsAbstract && !declaredType.ContainsGenericParameters);

        try
        {
          // Exactly one concrete, non-generic class in this assembly must implement the interface.
          // Zero or several make Single throw, which is reported below.
          Type type = types.Cast<Type>().Where(t => t.GetInterface(requestedType.FullName) != null).Single();

          // Passing true lets a non-public parameterless constructor be used.
          TRootType result = (TRootType)Activator.CreateInstance(type, true);

          // The id is applied only to SimulationObject instances. Other implementations ignore the
          // id argument.
          if (result is SimulationObject)
          {
            (result as SimulationObject).Id = id;
          }

          return result;
        }
        catch (Exception ex)
        {
          // The user-facing message carries the short interface name. The exception then goes to
          // the common handler, and the caller receives default.
          OffSimMessageForwarder.Submit(new ObjectInstantiationErrorMessage(requestedType.Name));
          UnhandledExceptionFilter.ManageExceptionWithSubmitMessage(ex);
        }
      }

      return default(TRootType);
    }
  }
}
