// Stand-in for the CommandLineArgumentsParser package (namespace CommandLineParser), which no package registry here
// serves. Written from VpuGenerator's calls; it is not the package's code.
using System;

namespace CommandLineParser.Arguments
{
    /// <summary>
    /// The base of the attributes that declare a command-line argument on a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class ArgumentAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="shortName">The short name, given as "-x".</param>
        /// <param name="longName">The long name, given as "--name".</param>
        protected ArgumentAttribute(char shortName, string longName)
        {
            this.ShortName = shortName;
            this.LongName = longName;
        }

        /// <summary>Gets the short name.</summary>
        public char ShortName { get; private set; }

        /// <summary>Gets the long name.</summary>
        public string LongName { get; private set; }

        /// <summary>Gets or sets the description shown in the usage.</summary>
        public string Description { get; set; }
    }
}
