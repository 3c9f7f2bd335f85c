// Stand-in for the CommandLineArgumentsParser package (namespace CommandLineParser), which no package registry here
// serves. Written from VpuGenerator's calls; it is not the package's code.
namespace CommandLineParser.Arguments
{
    /// <summary>
    /// Declares a switch ("-x" or "--name", no value) on a boolean property; given, it sets the property to true.
    /// </summary>
    public sealed class SwitchArgumentAttribute : ArgumentAttribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="shortName">The short name.</param>
        /// <param name="longName">The long name.</param>
        /// <param name="defaultValue">The value of a left-out switch.</param>
        public SwitchArgumentAttribute(char shortName, string longName, bool defaultValue)
            : base(shortName, longName)
        {
            this.DefaultValue = defaultValue;
        }

        /// <summary>Gets the value of a left-out switch.</summary>
        public bool DefaultValue { get; private set; }
    }
}
