using System;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation
{
    /// <summary>
    /// The base class of the components of the application. A component goes through its life cycle: it creates the
    /// parts it provides (<see cref="ConnectProvided"/>), connects to the components it requires
    /// (<see cref="ConnectRequired"/>), prepares to start (<see cref="PrepareToStart"/>), is started
    /// (<see cref="StartupCompleted"/>) and finally shut down (<see cref="StartShutDown"/>).
    /// </summary>
    public abstract class ComponentBase
    {
        #region Fields

        private readonly List<object> parts = new List<object>();

        #endregion

        #region Properties

        /// <summary>
        /// Gets whether the component has completed its start-up and is not shut down.
        /// </summary>
        public bool IsStarted { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the parts the component provides.
        /// </summary>
        public void ConnectProvided()
        {
            this.CreateParts();
        }

        /// <summary>
        /// Connects the component to the components it requires.
        /// </summary>
        public void ConnectRequired()
        {
            this.ConnectRequiredInternal();
        }

        /// <summary>
        /// Prepares the component to start.
        /// </summary>
        public void PrepareToStart()
        {
            this.PrepareToStartImpl();
        }

        /// <summary>
        /// Marks the start-up of the component as completed.
        /// </summary>
        public void StartupCompleted()
        {
            this.IsStarted = true;
        }

        /// <summary>
        /// Shuts the component down.
        /// </summary>
        public void StartShutDown()
        {
            if (this.IsStarted)
            {
                this.IsStarted = false;
                this.StartShutDownImpl();
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the part of the component that implements a port.
        /// </summary>
        /// <param name="portType">The interface of the port.</param>
        /// <returns>The part, or null.</returns>
        internal object GetProvidedPart(Type portType)
        {
            return this.parts.FirstOrDefault(portType.IsInstanceOfType);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Connects the component to the components it requires.
        /// </summary>
        protected abstract void ConnectRequiredInternal();

        /// <summary>
        /// Creates the parts the component provides.
        /// </summary>
        protected abstract void CreateParts();

        /// <summary>
        /// Prepares the component to start.
        /// </summary>
        protected virtual void PrepareToStartImpl()
        {
        }

        /// <summary>
        /// Shuts the component down.
        /// </summary>
        protected virtual void StartShutDownImpl()
        {
        }

        /// <summary>
        /// Creates a part of the component, which it provides to other components.
        /// </summary>
        /// <typeparam name="T">The type of the part.</typeparam>
        /// <returns>The part.</returns>
        protected T CreateIncludedComponentPart<T>()
        {
            T part = (T)Activator.CreateInstance(typeof(T), true);
            this.parts.Add(part);
            return part;
        }

        #endregion
    }
}
