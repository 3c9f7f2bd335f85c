/*
 * Builds the simulation output through the SystemBuilder component, using options already
 * validated by ParseCommandLine. Build chooses a path by input type. Both paths create a system
 * builder for the output file, add one VPU builder for the input file, set the source directory on
 * both, build synchronously and reduce the result to a bool. The .smi path turns off analysis and
 * both XCP service instances. The .ctlgz path turns on both XCP instances with the validated ports
 * and buffer size, applies the analysis flags and custom make file lines, and can read target
 * board, compiler and serial settings from a TSM file.
 */
using System.Xml;
using torneTec.Veos.Common.Components.SystemBuilder;
using torneTec.Veos.Common.Applications.VpuGenerator.Internal.CommandLine;
using torneTec.Veos.Common.Applications.VpuGenerator.Internal.Exceptions;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Applications.VpuGenerator.Internal
{
    static class SystemBuilderAccess
    {
        #region Internal Methods

        /// <summary>
        /// Returns false only when neither type flag is set, which cannot happen for options
        /// returned by ParseCommandLine, because ValidateInputFile throws for any other extension.
        /// </summary>
        public static bool Build(CommandLineOptions commandLineOptions)
        {
            if (commandLineOptions.IsSmiInputFile)
            {
                return BuildForSmi(commandLineOptions);
            }
            else if (commandLineOptions.IsCtlgzInputFile)
            {
                return BuildForCtlgz(commandLineOptions);
            }
            return false;
        }

        private static bool BuildForSmi(CommandLineOptions commandLineOptions)
        {
            // Requires VpuGeneratorComponent.SystemBuilder to be connected; until then the
            // property is null.
            ISimulationSystemBuilder systemBuilder = VpuGeneratorComponent.SystemBuilder.CreateSimulationSystemBuilder(commandLineOptions.OutputFile);

            systemBuilder.TargetDirectory = commandLineOptions.SourceDirectory;

            IVpuBuilder vpuBuilder = systemBuilder.AddNewVpuBuilder(commandLineOptions.InputFile);
            vpuBuilder.BuildSettings.EnableDebugMessages = false;
            vpuBuilder.BuildSettings.EnableMessageService = false;
            vpuBuilder.CodeAnalysisSettings.EnableCodeCoverageAnalysis = false;
            vpuBuilder.CodeAnalysisSettings.EnableCodeSizeAnalysis = false;
            vpuBuilder.TargetDirectory = commandLineOptions.SourceDirectory;

            vpuBuilder.BuildSettings.ExternalXcpServiceInstance.Enabled = false;
            vpuBuilder.BuildSettings.InternalXcpServiceInstance.Enabled = false;

            var buildResult = systemBuilder.BuildSynchronous();
            return EvaluateBuildResult(buildResult);
        }

        private static bool BuildForCtlgz(CommandLineOptions commandLineOptions)
        {
            ISimulationSystemBuilder systemBuilder = VpuGeneratorComponent.SystemBuilder.CreateSimulationSystemBuilder(commandLineOptions.OutputFile);

            systemBuilder.TargetDirectory = commandLineOptions.SourceDirectory;

            IVpuBuilder vpuBuilder = systemBuilder.AddNewVpuBuilder(commandLineOptions.InputFile);
            vpuBuilder.BuildSettings.EnableDebugMessages = false;
            vpuBuilder.BuildSettings.EnableMessageService = false;
            vpuBuilder.CodeAnalysisSettings.EnableCodeCoverageAnalysis = commandLineOptions.CodeCoverageAnalysis;
            vpuBuilder.CodeAnalysisSettings.EnableCodeSizeAnalysis = commandLineOptions.CodeSizeAnalysis;
            vpuBuilder.TargetDirectory = commandLineOptions.SourceDirectory;

            vpuBuilder.BuildSettings.InternalXcpServiceInstance.Enabled = true;
            // The cast leaves the value unchanged, because ValidateXcpPorts keeps both ports
            // between 1024 and 65535, which fits the ushort range.
            vpuBuilder.BuildSettings.InternalXcpServiceInstance.TcpPort = (ushort)commandLineOptions.InternalXcpPort;
            vpuBuilder.BuildSettings.InternalXcpServiceInstance.BufferSize = commandLineOptions.XcpBufferSize;

            vpuBuilder.BuildSettings.ExternalXcpServiceInstance.Enabled = true;
            vpuBuilder.BuildSettings.ExternalXcpServiceInstance.TcpPort = (ushort)commandLineOptions.ExternalXcpPort;
            vpuBuilder.BuildSettings.ExternalXcpServiceInstance.BufferSize = commandLineOptions.XcpBufferSize;

            // Each comma-separated entry becomes one make file option and empty entries are
            // dropped, so "COPTS=-O1,,LOPTS=-lm" adds two options.
            foreach (var makeFileLine in commandLineOptions.MakeFileLines)
            {
                vpuBuilder.MakePackage.CustomMakeFileOptions.Add(makeFileLine);
            }
            // The TSM file is read after all other settings, so its board and compiler values are
            // the last ones assigned to the VPU builder.
            BrainDeadTsmConfigurationFileParser(commandLineOptions.TsmConfigurationFile, vpuBuilder);

            var buildResult = systemBuilder.BuildSynchronous();
            return EvaluateBuildResult(buildResult);
        }

        /// <summary>
        /// SuccessfulWithErrors also counts as success; every other build state returns false.
        /// </summary>
        private static bool EvaluateBuildResult(BuildState buildResult)
        {
            return ((buildResult == BuildState.Successful) || (buildResult == BuildState.SuccessfulWithErrors));
        }

        // Brain Dead, because there is no code reusability for the tsm parser at the moment.
        private static void BrainDeadTsmConfigurationFileParser(string tsmConfigurationFile, IVpuBuilder vpuBuilder)
        {
            // With no TSM path given, the VPU builder keeps whatever target settings it already
            // has.
            if (!string.IsNullOrWhiteSpace(tsmConfigurationFile))
            {
                var xmlDocument = new XmlDocument();
                // With no resolver, the document loader does not fetch external resources such as
                // DTDs that the file refers to.
                xmlDocument.XmlResolver = null;
                // Load runs outside the try block, so a missing or malformed file raises its
                // original exception instead of the generic TSM message.
                xmlDocument.Load(tsmConfigurationFile);
                
                try
                {
                    ITsmConfiguration configuration;

                    // TargetBoardName and CompilerName are required. If either node is missing,
                    // SelectSingleNode returns null and the resulting exception becomes the
                    // generic message below. CompilerVersion is optional and decides which lookup
                    // is used.
                    var boardName = xmlDocument.SelectSingleNode("/TargetSimulationConfig/TargetBoardName").InnerText;
                    var compilername = xmlDocument.SelectSingleNode("/TargetSimulationConfig/CompilerName").InnerText;
                    var compilerversion = xmlDocument.SelectSingleNode("/TargetSimulationConfig/CompilerVersion");

                    if (compilerversion == null)
                    {
                        bool succeeded = TargetSimulationConfigurations.Default.TryGetConfiguration(boardName, compilername, out configuration, true);
                        if (!succeeded)
                        {
                            throw new VpuGeneratorException(string.Format("No tsm found for {0}\\{1}", boardName, compilername));
                        }
                    }
                    else
                    {
                        configuration = TargetSimulationConfigurations.Default.GetConfiguration(boardName, compilername, compilerversion.InnerText);
                    }


                    // Board, compiler and version come from the resolved configuration, not from
                    // the raw XML text.
                    vpuBuilder.BuildSettings.TargetBoardName = configuration.TargetBoard;
                    vpuBuilder.BuildSettings.CompilerName = configuration.Compiler;
                    vpuBuilder.BuildSettings.CompilerVersion = configuration.CompilerVersion;


                    //Check if the boardName is not HostPC. In that case don't assign serial infromation
                    if (0 != string.Compare(boardName, "HostPC", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        // For any board other than HostPC, in any letter case, both serial nodes
                        // are required.
                        var baudRateString = xmlDocument.SelectSingleNode("/TargetSimulationConfig/SerialCommunicationSettings/BaudRate").InnerText;
                        var comPortId = xmlDocument.SelectSingleNode("/TargetSimulationConfig/SerialCommunicationSettings/ComPortId").InnerText;

                        torneTec.Veos.Common.Libraries.BuilderTypes.Build.PilCommunicationBaudRate baudRate;
                        // This parse is case-sensitive, so the text must match an enum name
                        // exactly as declared.
                        bool isBaudRateParsed = System.Enum.TryParse(baudRateString, out baudRate);

                        if (!isBaudRateParsed)
                        {
                            throw new VpuGeneratorException(string.Format("Failed to parse baud rate {0}", baudRateString));
                        }

                        byte comPort;

                        // The port id must be a number from 0 to 255. For example, "3" is
                        // accepted, while "COM3" and "300" fail.
                        bool isComPortIdParsed = byte.TryParse(comPortId, out comPort);

                        if (!isComPortIdParsed)
                        {
                            throw new VpuGeneratorException(string.Format("Failed to parse com port id {0}", comPortId));
                        }

                        vpuBuilder.BuildSettings.SerialCommunicationBaudRate = baudRate;
                        vpuBuilder.BuildSettings.SerialCommunicationPortId = comPort;

                    }


                }
                catch (System.Exception)
                {
                    // Every failure inside the try block, including the specific
                    // VpuGeneratorExceptions thrown above, ends up as this single message.
                    throw new VpuGeneratorException("Failed to parse TSM configuration file");
                }
            }
        }
        #endregion
    }
}
