using System;

namespace torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation
{
    /// <summary>
    /// Marks a component that provides a port (an interface) to other components.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MultiPortProviderAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="portType">The interface the component provides.</param>
        public MultiPortProviderAttribute(Type portType)
        {
            this.PortType = portType;
        }

        /// <summary>Gets the interface the component provides.</summary>
        public Type PortType { get; private set; }
    }
}
