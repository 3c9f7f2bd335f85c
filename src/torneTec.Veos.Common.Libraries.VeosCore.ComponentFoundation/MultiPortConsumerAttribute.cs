using System;

namespace torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation
{
    /// <summary>
    /// Marks a component that uses a port (an interface) another component provides.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MultiPortConsumerAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="portType">The interface the component uses.</param>
        public MultiPortConsumerAttribute(Type portType)
        {
            this.PortType = portType;
        }

        /// <summary>Gets the interface the component uses.</summary>
        public Type PortType { get; private set; }
    }
}
