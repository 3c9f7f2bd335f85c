using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// The configurations of the Target Simulation Module: one folder per configuration below
    /// "&lt;TSM root&gt;/SimFiles", each with a "TsmConfiguration.xml".
    /// </summary>
    public class TargetSimulationConfigurations : ITsmConfigurationReader
    {
        #region Fields

        /// <summary>
        /// The name of the file that describes a configuration.
        /// </summary>
        internal const string ConfigurationFileName = "TsmConfiguration.xml";

        private static readonly TargetSimulationConfigurations DefaultInstance = new TargetSimulationConfigurations();

        private List<TsmConfiguration> configurations;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the configurations of the Target Simulation Module of this program.
        /// </summary>
        public static TargetSimulationConfigurations Default
        {
            get { return DefaultInstance; }
        }

        /// <summary>
        /// Gets or sets the file that names the installation folders of compilers
        /// (&lt;CompilerInstallations&gt;&lt;Compiler Name="GCC" Root="/usr/bin"/&gt;&lt;/CompilerInstallations&gt;).
        /// </summary>
        public string CompilerInstallationConfigurationFile { get; set; }

        private IEnumerable<TsmConfiguration> Configurations
        {
            get
            {
                if (this.configurations == null)
                {
                    string simFiles = Path.Combine(SimulatorCore.TsmRoot, "SimFiles");
                    this.configurations = Directory.Exists(simFiles)
                        ? Directory.GetDirectories(simFiles)
                            .Select(folder => Path.Combine(folder, ConfigurationFileName))
                            .Where(File.Exists)
                            .Select(file => new TsmConfiguration(file))
                            .ToList()
                        : new List<TsmConfiguration>();
                }

                return this.configurations;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the configuration of a board and compiler; of several compiler versions, the newest.
        /// </summary>
        /// <param name="targetBoard">The name of the target board.</param>
        /// <param name="compiler">The name of the compiler.</param>
        /// <param name="configuration">The configuration, or null.</param>
        /// <param name="reportError">Whether a missing configuration is reported.</param>
        /// <returns>Whether a configuration was found.</returns>
        public bool TryGetConfiguration(string targetBoard, string compiler, out ITsmConfiguration configuration, bool reportError)
        {
            configuration = this.Configurations
                .Where(c => string.Equals(c.TargetBoard, targetBoard, StringComparison.OrdinalIgnoreCase) && string.Equals(c.Compiler, compiler, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(c => c.CompilerVersion)
                .FirstOrDefault();
            if (configuration == null && reportError)
            {
                ReportMissing(targetBoard + "_" + compiler);
            }

            return configuration != null;
        }

        /// <summary>
        /// Gets the configuration of a board, compiler and compiler version.
        /// </summary>
        /// <param name="targetBoard">The name of the target board.</param>
        /// <param name="compiler">The name of the compiler.</param>
        /// <param name="compilerVersion">The version of the compiler.</param>
        /// <returns>The configuration.</returns>
        /// <exception cref="InvalidOperationException">There is no such configuration.</exception>
        public ITsmConfiguration GetConfiguration(string targetBoard, string compiler, string compilerVersion)
        {
            Version version = new Version(compilerVersion);
            ITsmConfiguration configuration = this.Configurations.FirstOrDefault(
                c => string.Equals(c.TargetBoard, targetBoard, StringComparison.OrdinalIgnoreCase) && string.Equals(c.Compiler, compiler, StringComparison.OrdinalIgnoreCase) && c.CompilerVersion == version);
            if (configuration == null)
            {
                ReportMissing(targetBoard + "_" + compiler + " " + compilerVersion);
                throw new InvalidOperationException(string.Format("No tsm found for {0}\\{1}\\{2}", targetBoard, compiler, compilerVersion));
            }

            return configuration;
        }

        /// <summary>
        /// Gets the configuration with the given identifier.
        /// </summary>
        /// <param name="tsmIdentifier">The identifier, "&lt;board&gt;_&lt;compiler&gt;".</param>
        /// <param name="reportError">Whether a missing configuration is reported.</param>
        /// <returns>The configuration, or null if there is none.</returns>
        public ITsmConfiguration GetConfiguration(string tsmIdentifier, bool reportError)
        {
            ITsmConfiguration configuration = this.Configurations.FirstOrDefault(c => string.Equals(c.Name, tsmIdentifier, StringComparison.OrdinalIgnoreCase));
            if (configuration == null && reportError)
            {
                ReportMissing(tsmIdentifier);
            }

            return configuration;
        }

        /// <summary>
        /// Determines the root folder of the compiler of a configuration: the given folder, else the one the compiler
        /// installation file names, else the folder of the compiler's executable on the PATH.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="compilerRoot">The root folder to use, or null to determine it.</param>
        /// <returns>The root folder of the compiler, or an empty string if it cannot be found.</returns>
        public string SetCompilerRoot(ITsmConfiguration configuration, string compilerRoot)
        {
            var tsm = (TsmConfiguration)configuration;
            tsm.CompilerRoot = compilerRoot ?? this.ReadCompilerRoot(tsm.Compiler) ?? FindOnPath(tsm.CompilerExecutable) ?? string.Empty;
            return tsm.CompilerRoot;
        }

        #endregion

        #region Private Methods

        private static void ReportMissing(string identifier)
        {
            SimulatorOutput.WriteLine(string.Format("No tsm found for {0} in {1}", identifier, SimulatorCore.TsmRoot), OutputMode.Error);
        }

        private static string FindOnPath(string executable)
        {
            return (Environment.GetEnvironmentVariable("PATH") ?? string.Empty)
                .Split(Path.PathSeparator)
                .Where(folder => folder.Length > 0)
                .FirstOrDefault(folder => File.Exists(Path.Combine(folder, executable)));
        }

        private string ReadCompilerRoot(string compiler)
        {
            if (string.IsNullOrEmpty(this.CompilerInstallationConfigurationFile))
            {
                return null;
            }

            var document = new XmlDocument { XmlResolver = null };
            document.Load(this.CompilerInstallationConfigurationFile);
            foreach (XmlElement entry in document.SelectNodes("/CompilerInstallations/Compiler"))
            {
                if (string.Equals(entry.GetAttribute("Name"), compiler, StringComparison.OrdinalIgnoreCase))
                {
                    return entry.GetAttribute("Root");
                }
            }

            return null;
        }

        #endregion
    }
}
