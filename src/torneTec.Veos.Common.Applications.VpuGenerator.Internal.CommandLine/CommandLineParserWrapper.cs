/*
 * Turns the raw argument array into a CommandLineOptions object whose paths, XCP ports and
 * verbosity settings are completed and checked, or returns null when parsing stops early.
 * ParseCommandLine binds the attributed properties of a fresh options object to the parser,
 * parses, and then runs the validators in an order that matters. The input file is made absolute
 * first, because the default output file and source directory are derived from it, and the log
 * directory is read from the output file after that has been settled. Validation failures surface
 * as VpuGeneratorException, not as null. Two validators also write into process-wide settings: the
 * logging preferences of BuilderCore.Default and the compiler installation file of
 * TargetSimulationConfigurations.Default.
 */
using System;
using System.IO;
using torneTec.Veos.Common.Applications.VpuGenerator.Internal.Exceptions;
using CommandLineParser;
using CommandLineParser.Exceptions;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Applications.VpuGenerator.Internal.CommandLine
{
    /// <summary>
    /// Wrapper for the command line parser
    /// </summary>
    static class CommandLineParserWrapper
    {
        /// <summary>
        /// Parses the command line and returns the corresponding command line options object
        /// </summary>
        /// <param name="args">command line</param>
        /// <returns>null, if parsing was not successful</returns>
        public static CommandLineOptions ParseCommandLine(string[] args)
        {
            // A new options object is created on every call, so values from an earlier parse never
            // carry over.
            CommandLineOptions commandLineOptions = new CommandLineOptions();
            // Argument names are matched without regard to letter case.
            CommandLineParser.CommandLineParser commandLineParser = new CommandLineParser.CommandLineParser { IgnoreCase = true };

            // Reads the argument attributes declared on the options object's properties, so the
            // parse below stores each value directly into the matching property.
            commandLineParser.ExtractArgumentAttributes(commandLineOptions);

            // Only a missing mandatory argument is handled here; any other exception from the
            // parser propagates to the caller.
            try
            {
                commandLineParser.ParseCommandLine(args);
            }
            catch (MandatoryArgumentNotSetException ex)
            {
                // add an empty line, because otherwise output looks strange
                System.Console.WriteLine();
                // print the mandatory argument not set warning
                System.Console.WriteLine(ex.Message);
                // print the usage
                commandLineParser.ShowUsage();
                // return null, because these command line options are invalid
                return null;
            }

            // Catches an input argument that was given but is blank. Returning null here keeps the
            // blank path from reaching Path.GetFullPath in ValidateInputFile, but unlike the
            // branch above it prints no usage text.
            if (string.IsNullOrWhiteSpace(commandLineOptions.InputFile))
            {
                return null;
            }

            // this validation method throws exceptions, if anything goes wrong
            ValidateCommandLineOptions(commandLineOptions);

            // On this path the input, output and source paths are absolute, both XCP ports are
            // nonzero, and exactly one of IsSmiInputFile and IsCtlgzInputFile is true.
            return commandLineOptions;
        }

        /// <summary>
        /// ValidateInputFile must come first because the output, source and log defaults are
        /// derived from the absolute input path, and ValidateLogFile must follow ValidateOutputFile
        /// because it reads the output path. The first failing check throws and the remaining
        /// checks do not run.
        /// </summary>
        private static void ValidateCommandLineOptions(CommandLineOptions commandLineOptions)
        {
            ValidateInputFile(commandLineOptions);
            ValidateOutputFile(commandLineOptions);
            ValidateSourceDirectory(commandLineOptions);
            ValidateAnalysis(commandLineOptions);
            ValidateXcpPorts(commandLineOptions); 
            ValidateLogFile(commandLineOptions);
            ValidateAndEvaluateVerbosity(commandLineOptions);
            ValidateAndEvaluateCompilerConfig(commandLineOptions);
        }

        /// <summary>
        /// Only a null path skips this step. Any other value, including an empty string, must name
        /// an existing file, otherwise a VpuGeneratorException is thrown.
        /// </summary>
        private static void ValidateAndEvaluateCompilerConfig(CommandLineOptions commandLineOptions)
        {
            string compilerSettingsPath = commandLineOptions.CompilerInstallationPathsFile;
            if (compilerSettingsPath != null)
            {
                if (!File.Exists(compilerSettingsPath))
                {
                    throw new VpuGeneratorException(string.Format("Cannot find file '{0}'.", compilerSettingsPath));
                }

                try
                {
                    // The absolute path is stored on the shared
                    // TargetSimulationConfigurations.Default instance, the same instance that the
                    // TSM parser in SystemBuilderAccess later queries.
                    var configurations = TargetSimulationConfigurations.Default;
                    string absoluteCompilerinstallationConfigFile = Path.GetFullPath(compilerSettingsPath);
                    configurations.CompilerInstallationConfigurationFile = absoluteCompilerinstallationConfigFile;
                }
                catch (Exception)
                {
                    // Any exception raised while resolving the path or assigning the setting is
                    // replaced by this message.
                    throw new VpuGeneratorException(string.Format("Invalid file path '{0}'.", compilerSettingsPath));
                }
            }
        }

        /// <summary>
        /// Parses two independent verbosity values as VerbosityLevel names: the code generator
        /// level (-w, default "Silent") and the build process level (-v, default "Normal"). Each
        /// value also configures logging on BuilderCore.Default.
        /// </summary>
        private static void ValidateAndEvaluateVerbosity(CommandLineOptions commandLineOptions)
        {
            VerbosityLevel retVal;
            // The true argument makes the match case-insensitive, so "silent" and "SILENT" both
            // give VerbosityLevel.Silent.
            bool ok = Enum.TryParse(commandLineOptions.CodeGeneratorVerbosityLevel, true, out retVal);

            if (!ok)
            {
                string validValues = string.Join(", ", Enum.GetNames(typeof (VerbosityLevel)));
                var message = string.Format("{0} is no valid verbosity value. It should be one of the following: {1}", commandLineOptions.CodeGeneratorVerbosityLevel, validValues);
                throw new VpuGeneratorException(message);
            }

            // Silent turns code generation logging to file off entirely. Any other level writes
            // codegen.log into the current working directory, not next to the output file.
            if (retVal == VerbosityLevel.Silent)
            {
                BuilderCore.Default.Preferences.CodeGenerationLogging.CreateLogFile = false;
            }
            else
            {
                BuilderCore.Default.Preferences.CodeGenerationLogging.CreateLogFile = true;
                BuilderCore.Default.Preferences.CodeGenerationLogging.LogFilePath = System.IO.Path.Combine(Environment.CurrentDirectory, "codegen.log"); 
            }
            // The console and the log file both receive the same detail level.
            BuilderCore.Default.Preferences.CodeGenerationLogging.DisplayDetailLevel = retVal;
            BuilderCore.Default.Preferences.CodeGenerationLogging.LogFileDetailLevel = retVal;

            // retVal is reused here, so from this point it holds the build process level and no
            // longer the code generator level.
            ok = Enum.TryParse(commandLineOptions.BuildProcessVerbosity, true, out retVal);

            if (!ok)
            {
                var str = string.Join(", ", Enum.GetNames(typeof(VerbosityLevel)));
                var message = string.Format("{0} is no valid verbosity value. It should be one of the following: {1}", commandLineOptions.BuildProcessVerbosity, str);
                throw new VpuGeneratorException(message);
            }

            // The build won't show messages, when the BuildCore's current settings are all set to Silent. 
            // If the user choses 'silent' as input, we must still let the build show some messages: 
            BuilderCore.Default.Preferences.BuildProcessLogging.CreateLogFile = true;
            // The chosen level, including Silent, is applied to both display and file, and
            // make.log is written into the current working directory.
            BuilderCore.Default.Preferences.BuildProcessLogging.DisplayDetailLevel = retVal;
            BuilderCore.Default.Preferences.BuildProcessLogging.LogFileDetailLevel = retVal;
            BuilderCore.Default.Preferences.BuildProcessLogging.LogFilePath = System.IO.Path.Combine(Environment.CurrentDirectory, "make.log");            
        }

        /// <summary>
        /// Makes the input path absolute relative to the current working directory, checks that the
        /// file exists, and records its type. The extension test ignores case, so "Plant.SMI"
        /// counts as an .smi file; any other extension throws.
        /// </summary>
        private static void ValidateInputFile(CommandLineOptions commandLineOptions)
        {
            commandLineOptions.InputFile = Path.GetFullPath(commandLineOptions.InputFile);

            if (!File.Exists(commandLineOptions.InputFile))
            {
                throw new VpuGeneratorException(string.Format("Inputfile {0} does not exist.", commandLineOptions.InputFile));
            }

            if (0 == string.Compare(Path.GetExtension(commandLineOptions.InputFile), ".smi", System.StringComparison.InvariantCultureIgnoreCase))
            {
                commandLineOptions.IsSmiInputFile = true;
            }
            else if (0 == string.Compare(Path.GetExtension(commandLineOptions.InputFile), ".ctlgz", System.StringComparison.InvariantCultureIgnoreCase))
            {
                commandLineOptions.IsCtlgzInputFile = true;
            }
            else
            {
                throw new VpuGeneratorException(string.Format("Inputfile {0} has wrong file extension.", commandLineOptions.InputFile));
            }


            if (!Path.IsPathRooted(commandLineOptions.InputFile))
            {
                commandLineOptions.InputFile = Path.GetFullPath(commandLineOptions.InputFile);
            }
        }

        /// <summary>
        /// When no output file is given, the .osa file is placed in the parent of the input file's
        /// folder. For example, C:\work\models\Plant.ctlgz gives C:\work\Plant.osa, while
        /// C:\Plant.smi gives C:\Plant.osa.
        /// </summary>
        private static void ValidateOutputFile(CommandLineOptions commandLineOptions)
        {
            if (string.IsNullOrWhiteSpace(commandLineOptions.OutputFile))
            {
                var directoryName = Path.GetDirectoryName(commandLineOptions.InputFile);
                var filenameWithOutExtension = Path.GetFileNameWithoutExtension(commandLineOptions.InputFile);
                commandLineOptions.OutputFile = Path.Combine(GenerateParentPath(directoryName), filenameWithOutExtension + ".osa");
            }

            // A relative output path given by the user is resolved against the current working
            // directory, not against the input file's folder.
            if (!Path.IsPathRooted(commandLineOptions.OutputFile))
            {
                commandLineOptions.OutputFile = Path.GetFullPath(commandLineOptions.OutputFile);
            }
        }

        /// <summary>
        /// Uses the same parent-folder rule as the output file. For example,
        /// C:\work\models\Plant.ctlgz gives C:\work\Plant_VpuGenerator.
        /// </summary>
        private static void ValidateSourceDirectory(CommandLineOptions commandLineOptions)
        {
            if (string.IsNullOrWhiteSpace(commandLineOptions.SourceDirectory))
            {
                var directoryName = Path.GetDirectoryName(commandLineOptions.InputFile);
                var filenameWithoutExtension = Path.GetFileNameWithoutExtension(commandLineOptions.InputFile);

                commandLineOptions.SourceDirectory = Path.Combine(GenerateParentPath(directoryName), filenameWithoutExtension + @"_VpuGenerator");
            }

            if (!Path.IsPathRooted(commandLineOptions.SourceDirectory))
            {
                commandLineOptions.SourceDirectory = Path.GetFullPath(commandLineOptions.SourceDirectory);
            }
        }

        /// <summary>
        /// Accepts Off, CodeSize or CodeCoverage in any letter case. The CodeSizeAnalysis and
        /// CodeCoverageAnalysis flags use the same comparison, so an accepted value turns on at
        /// most one of them.
        /// </summary>
        private static void ValidateAnalysis(CommandLineOptions commandLineOptions)
        {
            if (string.Compare(commandLineOptions.Analysis, "Off", System.StringComparison.InvariantCultureIgnoreCase) != 0 &&
                string.Compare(commandLineOptions.Analysis, "CodeSize", System.StringComparison.InvariantCultureIgnoreCase) != 0 &&
                string.Compare(commandLineOptions.Analysis, "CodeCoverage", System.StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                throw new VpuGeneratorException("Invalid value for analysis option");
            }
        }

        private static void ValidateXcpPorts(CommandLineOptions commandLineOptions)
        {
            // 0 is the attribute default and means "not given". An explicit 0 on the command line
            // cannot be told apart from that and also gets a generated port.
            var internalPortWasSet = commandLineOptions.InternalXcpPort != 0;
            var externalPortWasSet = commandLineOptions.ExternalXcpPort != 0;

            // check, if both ports are inside the allowed range
            if (internalPortWasSet)
            {
                // The limits are inclusive: 1024 and 65535 are accepted, 1023 is rejected.
                if (commandLineOptions.InternalXcpPort < 1024 || commandLineOptions.InternalXcpPort > 65535)
                {
                    throw new VpuGeneratorException("Internal XCP port is invalid");
                }
            }
            if (externalPortWasSet)
            {
                if (commandLineOptions.ExternalXcpPort < 1024 || commandLineOptions.ExternalXcpPort > 65535)
                {
                    throw new VpuGeneratorException("External XCP port is invalid");
                }
            }

            // check, that the ports were not the same
            if (internalPortWasSet)
            {
                if (externalPortWasSet)
                {
                    if (commandLineOptions.InternalXcpPort == commandLineOptions.ExternalXcpPort)
                    {
                        throw new VpuGeneratorException("Internal and external XCP ports should not be equal");
                    }
                }
            }

            // When only one port was given, the other is derived from it, so the pair always ends
            // up as two different ports.
            var random = new System.Random();

            // no ports were set - get default port number randomly in range 31000 to 39999
            if (!internalPortWasSet && !externalPortWasSet)
            {
                // The upper bound of Random.Next is exclusive, so the internal port lies between
                // 31000 and 39998 and the external port is one higher, for example 35000 and
                // 35001.
                commandLineOptions.InternalXcpPort = random.Next(31000, 39999);
                commandLineOptions.ExternalXcpPort = commandLineOptions.InternalXcpPort + 1;
                return;
            }

            // internal was set, external was not set
            if (internalPortWasSet && !externalPortWasSet)
            {
                // The external port is normally the internal port plus 1. At 65535 that would
                // leave the valid range, so 65535 gives an external port of 65534.
                if (commandLineOptions.InternalXcpPort < 65535)
                {
                    commandLineOptions.ExternalXcpPort = commandLineOptions.InternalXcpPort + 1;
                }
                else
                {
                    commandLineOptions.ExternalXcpPort = commandLineOptions.InternalXcpPort - 1;
                }
            }

            // external was set, internal was not set
            if (!internalPortWasSet)
            {
                if (externalPortWasSet)
                {
                    // The internal port is normally the external port minus 1. At 1024 that would
                    // fall below the range, so 1024 gives 1025, while 5000 gives 4999.
                    if (commandLineOptions.ExternalXcpPort > 1024)
                    {
                        commandLineOptions.InternalXcpPort = commandLineOptions.ExternalXcpPort - 1;
                    }
                    else
                    {
                        commandLineOptions.InternalXcpPort = commandLineOptions.ExternalXcpPort + 1;
                    }
                }
            }
        }

        /// <summary>
        /// With NoLog set, LogFileDirectory stays null. Otherwise it becomes the output file's
        /// folder, which is already absolute at this point.
        /// </summary>
        private static void ValidateLogFile(CommandLineOptions commandLineOptions)
        {
            if (!commandLineOptions.NoLog)
            {
                commandLineOptions.LogFileDirectory = Path.GetDirectoryName(commandLineOptions.OutputFile);
            }
        }

        /// <summary>
        /// Returns the parent folder, except when the path is itself a drive or share root, which
        /// has no parent and is returned unchanged. For example, C:\work\models gives C:\work,
        /// while C:\ stays C:\. The root comparison ignores case.
        /// </summary>
        private static string GenerateParentPath(string path)
        {
            if (0 == string.Compare(Path.GetPathRoot(path), Path.GetFullPath(path), System.StringComparison.InvariantCultureIgnoreCase))
            {
                return path;
            }
            else
            {
                return Path.GetDirectoryName(path);
            }
        }
    }
}
