// Stand-in for the CommandLineArgumentsParser package (namespace CommandLineParser), which no package registry here
// serves. Written from VpuGenerator's calls; it is not the package's code.
using System;

namespace CommandLineParser.Arguments
{
    /// <summary>
    /// Declares an argument with a value ("-x value" or "--name value") on a property.
    /// </summary>
    public sealed class ValueArgumentAttribute : ArgumentAttribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="valueType">The type the value is converted to.</param>
        /// <param name="shortName">The short name.</param>
        /// <param name="longName">The long name.</param>
        public ValueArgumentAttribute(Type valueType, char shortName, string longName)
            : base(shortName, longName)
        {
            this.ValueType = valueType;
            this.Optional = true;
        }

        /// <summary>Gets the type the value is converted to.</summary>
        public Type ValueType { get; private set; }

        /// <summary>Gets or sets whether the argument may be left out.</summary>
        public bool Optional { get; set; }

        /// <summary>Gets or sets the value of a left-out argument.</summary>
        public object DefaultValue { get; set; }
    }
}
