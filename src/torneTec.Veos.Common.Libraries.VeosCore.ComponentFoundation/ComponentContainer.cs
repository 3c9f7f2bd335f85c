using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosCore.Core;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation
{
    /// <summary>
    /// Finds and starts the components of the application: the component that provides a port is the class of this
    /// program marked with <see cref="MultiPortProviderAttribute"/> for it. Each component is started once and shut
    /// down when the program ends.
    /// </summary>
    public class ComponentContainer
    {
        #region Fields

        private static readonly ComponentContainer DefaultInstance = new ComponentContainer();

        private readonly List<ComponentBase> components = new List<ComponentBase>();

        #endregion

        #region Constructors

        private ComponentContainer()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => this.ShutDown();
        }

        #endregion

        #region Properties

        /// <summary>Gets the component container of this program.</summary>
        public static ComponentContainer Default
        {
            get { return DefaultInstance; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the port of the component that provides it; a component not yet running goes through its life cycle first.
        /// </summary>
        /// <typeparam name="T">The interface of the port.</typeparam>
        /// <param name="messages">Receives the messages of a component that fails to start.</param>
        /// <param name="isOptional">Whether a missing provider gives null instead of an exception.</param>
        /// <returns>The port.</returns>
        public T InitiateLifeCycleForComponent<T>(IList<IOffSimRawMessage> messages, bool isOptional)
            where T : class
        {
            lock (this.components)
            {
                ComponentBase component = this.components.FirstOrDefault(c => c.GetProvidedPart(typeof(T)) != null);
                if (component == null)
                {
                    Type componentType = typeof(ComponentContainer).Assembly.GetTypes().FirstOrDefault(
                        type => typeof(ComponentBase).IsAssignableFrom(type) && !type.IsAbstract
                            && type.GetCustomAttributes(typeof(MultiPortProviderAttribute), false).Cast<MultiPortProviderAttribute>().Any(a => a.PortType == typeof(T)));
                    if (componentType == null)
                    {
                        if (isOptional)
                        {
                            return null;
                        }

                        throw new InvalidOperationException("No component provides " + typeof(T).FullName + ".");
                    }

                    component = (ComponentBase)Activator.CreateInstance(componentType, true);
                    try
                    {
                        component.ConnectProvided();
                        this.components.Add(component);
                        component.ConnectRequired();
                        component.PrepareToStart();
                        component.StartupCompleted();
                    }
                    catch (Exception e)
                    {
                        this.components.Remove(component);
                        messages.Add(new UnhandledExceptionMessage(e));
                        throw;
                    }
                }

                return (T)component.GetProvidedPart(typeof(T));
            }
        }

        #endregion

        #region Private Methods

        private void ShutDown()
        {
            lock (this.components)
            {
                foreach (ComponentBase component in this.components)
                {
                    component.StartShutDown();
                }
            }
        }

        #endregion
    }
}
