using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Calls methods and reads or writes properties by name, public or not; the member
    /// declared nearest to the object's own type wins.
    /// </summary>
    public static class Reflector
    {
        #region Fields

        /// <summary>
        /// Instance members of one type, public or not.
        /// </summary>
        private const BindingFlags DeclaredInstanceMembers =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        #endregion

        #region Public methods

        /// <summary>
        /// Calls the method of the given name whose parameters take the given arguments.
        /// </summary>
        /// <param name="target">The object whose method is called.</param>
        /// <param name="name">Name of the method.</param>
        /// <param name="args">The arguments (a null argument fits any reference parameter).</param>
        /// <returns>The method's return value (null for void).</returns>
        public static object CallMethod(object target, string name, params object[] args)
        {
            if (args == null)
            {
                args = new object[] { null };
            }

            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(DeclaredInstanceMembers))
                {
                    if (method.Name == name && Fits(method.GetParameters(), args))
                    {
                        return Invoke(() => method.Invoke(target, args));
                    }
                }
            }

            throw new MissingMethodException(target.GetType().FullName, name);
        }

        /// <summary>
        /// Reads the property of the given name.
        /// </summary>
        /// <param name="target">The object whose property is read.</param>
        /// <param name="name">Name of the property.</param>
        /// <returns>The value, or null if the object has no such property.</returns>
        public static object GetProperty(object target, string name)
        {
            PropertyInfo property = FindProperty(target, name);
            if (property == null)
            {
                return null;
            }

            return Invoke(() => property.GetValue(target, null));
        }

        /// <summary>
        /// Writes the property of the given name.
        /// </summary>
        /// <param name="target">The object whose property is written.</param>
        /// <param name="name">Name of the property.</param>
        /// <param name="value">The new value.</param>
        public static void SetProperty(object target, string name, object value)
        {
            PropertyInfo property = FindProperty(target, name);
            if (property == null)
            {
                throw new MissingMemberException(target.GetType().FullName, name);
            }

            Invoke(() => { property.SetValue(target, value, null); return null; });
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Finds the non-indexed property of the given name nearest to the object's type.
        /// </summary>
        private static PropertyInfo FindProperty(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (PropertyInfo property in type.GetProperties(DeclaredInstanceMembers))
                {
                    if (property.Name == name && property.GetIndexParameters().Length == 0)
                    {
                        return property;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Tells whether the arguments can be passed to the parameters.
        /// </summary>
        private static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length)
            {
                return false;
            }

            for (int i = 0; i < args.Length; i++)
            {
                Type parameterType = parameters[i].ParameterType;
                if (args[i] == null)
                {
                    if (parameterType.IsValueType && Nullable.GetUnderlyingType(parameterType) == null)
                    {
                        return false;
                    }
                }
                else if (!parameterType.IsInstanceOfType(args[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs a reflection call and lets the called member's own exception through.
        /// </summary>
        private static object Invoke(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        #endregion
    }
}
