// Stand-in for the CommandLineArgumentsParser package (namespace CommandLineParser), which no package registry here
// serves. Written from VpuGenerator's calls; it is not the package's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CommandLineParser.Arguments;
using CommandLineParser.Exceptions;

namespace CommandLineParser
{
    /// <summary>
    /// Parses a command line into the properties of an object that carry argument attributes.
    /// </summary>
    public class CommandLineParser
    {
        #region Fields

        private static readonly string[] HelpArguments = { "-?", "/?", "--help" };

        private readonly List<KeyValuePair<ArgumentAttribute, PropertyInfo>> arguments = new List<KeyValuePair<ArgumentAttribute, PropertyInfo>>();

        private object target;

        #endregion

        #region Properties

        /// <summary>Gets or sets whether argument names are compared without case.</summary>
        public bool IgnoreCase { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Takes the arguments declared on the properties of an object.
        /// </summary>
        /// <param name="argumentsObject">The object whose properties receive the values.</param>
        public void ExtractArgumentAttributes(object argumentsObject)
        {
            this.target = argumentsObject;
            this.arguments.Clear();
            foreach (PropertyInfo property in argumentsObject.GetType().GetProperties())
            {
                var attribute = (ArgumentAttribute)property.GetCustomAttributes(typeof(ArgumentAttribute), true).FirstOrDefault();
                if (attribute != null)
                {
                    this.arguments.Add(new KeyValuePair<ArgumentAttribute, PropertyInfo>(attribute, property));
                }
            }
        }

        /// <summary>
        /// Parses a command line: sets the defaults, then the given arguments, then checks the mandatory ones.
        /// "-?", "/?" and "--help" show the usage and end the parsing.
        /// </summary>
        /// <param name="args">The command line.</param>
        /// <exception cref="MandatoryArgumentNotSetException">An argument that is not optional is missing.</exception>
        /// <exception cref="ArgumentException">An argument is unknown or its value is missing.</exception>
        public void ParseCommandLine(string[] args)
        {
            foreach (KeyValuePair<ArgumentAttribute, PropertyInfo> argument in this.arguments)
            {
                var value = argument.Key as ValueArgumentAttribute;
                var switchArgument = argument.Key as SwitchArgumentAttribute;
                if (value != null && value.DefaultValue != null)
                {
                    this.SetValue(argument.Value, value.ValueType, value.DefaultValue);
                }
                else if (switchArgument != null)
                {
                    argument.Value.SetValue(this.target, switchArgument.DefaultValue, null);
                }
            }

            var given = new HashSet<ArgumentAttribute>();
            for (int i = 0; i < args.Length; i++)
            {
                if (HelpArguments.Contains(args[i]))
                {
                    this.ShowUsage();
                    return;
                }

                KeyValuePair<ArgumentAttribute, PropertyInfo> argument = this.Find(args[i]);
                if (argument.Key is SwitchArgumentAttribute)
                {
                    argument.Value.SetValue(this.target, true, null);
                }
                else
                {
                    if (i + 1 >= args.Length)
                    {
                        throw new ArgumentException(string.Format("Argument {0} needs a value.", args[i]));
                    }

                    this.SetValue(argument.Value, ((ValueArgumentAttribute)argument.Key).ValueType, args[++i]);
                }

                given.Add(argument.Key);
            }

            foreach (KeyValuePair<ArgumentAttribute, PropertyInfo> argument in this.arguments)
            {
                var value = argument.Key as ValueArgumentAttribute;
                if (value != null && !value.Optional && !given.Contains(value))
                {
                    throw new MandatoryArgumentNotSetException(string.Format("Argument -{0} (--{1}) is not optional.", value.ShortName, value.LongName));
                }
            }
        }

        /// <summary>
        /// Writes the usage: every argument with its names and description.
        /// </summary>
        public void ShowUsage()
        {
            Console.WriteLine("Usage:");
            foreach (ArgumentAttribute argument in this.arguments.Select(a => a.Key))
            {
                var value = argument as ValueArgumentAttribute;
                string optional = value != null && !value.Optional ? string.Empty : "[optional] ";
                string valueText = value != null ? " value" : string.Empty;
                Console.WriteLine("\t-{0}, --{1}{2}\t{3}{4}", argument.ShortName, argument.LongName, valueText, optional, argument.Description);
            }
        }

        #endregion

        #region Private Methods

        private KeyValuePair<ArgumentAttribute, PropertyInfo> Find(string name)
        {
            StringComparison comparison = this.IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            foreach (KeyValuePair<ArgumentAttribute, PropertyInfo> argument in this.arguments)
            {
                if (string.Equals(name, "-" + argument.Key.ShortName, comparison) || string.Equals(name, "--" + argument.Key.LongName, comparison))
                {
                    return argument;
                }
            }

            throw new ArgumentException(string.Format("Unknown argument {0}.", name));
        }

        private void SetValue(PropertyInfo property, Type valueType, object value)
        {
            object converted = Convert.ChangeType(value, valueType, CultureInfo.InvariantCulture);
            property.SetValue(this.target, converted, null);
        }

        #endregion
    }
}
