using CommandLineParser.Arguments;

namespace torneTec.Veos.Common.Applications.VpuGenerator.Internal.CommandLine
{
    /// <summary>
    /// The available command line arguments
    /// </summary>
    class CommandLineOptions
    {
        /// <summary>
        /// Input file
        /// </summary>
        [ValueArgument(typeof(string), 'i', "input", Description = "Specifies the input file (.smi or .ctlgz)", Optional = false)]
        public string InputFile { get; set; }
        /// <summary>
        /// Output file
        /// </summary>
        [ValueArgument(typeof(string), 'o', "output", Description = "Specifies the output file (Default: .\\<input file>.osa)", Optional = true, DefaultValue = "")]
        public string OutputFile { get; set; }
        /// <summary>
        /// Destination directory for generated source code
        /// </summary>
        [ValueArgument(typeof(string), 's', "sourcedirectory", Description = "Specifies the source directory", Optional = true, DefaultValue = "")]
        public string SourceDirectory { get; set; }
        /// <summary>
        /// Path to a target simulation module configuration file
        /// </summary>
        [ValueArgument(typeof(string), 't', "tsm", Description = "Specifies the tsm configuration file. Default TSM if not set", Optional = true, DefaultValue = "")]
        public string TsmConfigurationFile { get; set; }
        /// <summary>
        /// Analysis options
        /// </summary>
        [ValueArgument(typeof(string), 'a', "analysis", Description = "Specifies the analysis function.\n\t\t\t\tOff (Default)\tNo analysis\n\t\t\t\tCodeSize\tCode size analysis\n\t\t\t\tCodeCoverage\tCode coverage analysis", Optional = true, DefaultValue = "Off")]
        public string Analysis { get; set; }
        /// <summary>
        /// logging flag
        /// </summary>
        [SwitchArgument('n', "nolog", false, Description = "Generate no log file")]
        public bool NoLog { get; set; }
        /// <summary>
        /// Internal XCP port for XCP-on-TCP-IP communication from SCALEXIO PC to VEOS PC
        /// </summary>
        [ValueArgument(typeof(int), 'j', "internalport", Description = "Specifies the internal XCP port between 1024 and 65535 (Default: random)", Optional = true, DefaultValue = 0)]
        public int InternalXcpPort { get; set; }
        /// <summary>
        /// External XCP port for XCP-on-TCP-IP communication from VEOS PC to SCALEXIO PC
        /// </summary>
        [ValueArgument(typeof(int), 'e', "externalport", Description = "Specifies the external XCP port between 1024 and 65535 (Default: random)", Optional = true, DefaultValue = 0)]
        public int ExternalXcpPort { get; set; }
        /// <summary>
        /// XCP buffersize
        /// </summary>
        [ValueArgument(typeof(ushort), 'b', "buffersize", Description = "Specifies the buffer size for XCP in bytes (Default: 5000)", Optional = true, DefaultValue = (ushort)5000)]
        public ushort XcpBufferSize { get; set; }
        /// <summary>
        /// Level of verbosity for build process information
        /// </summary>
        [ValueArgument(typeof(string), 'v', "builderverbosity", Description = "Sets the verbosity level for the build process information", Optional = true, DefaultValue = "Normal")]
        public string BuildProcessVerbosity { get; set; }
        /// <summary>
        /// Path to a compiler installation file (*.$bc)
        /// </summary>
        [ValueArgument(typeof(string), 'c', "compilerconfig", Description = "Sets the file path, where additional compiler files can be found.", Optional = true, DefaultValue = null)]
        public string CompilerInstallationPathsFile { get; set; }

        /// <summary>
        /// Set by input file validation, not by the parser; after validation exactly one of the two
        /// is true.
        /// </summary>
        public bool IsSmiInputFile { get; set; }
        public bool IsCtlgzInputFile { get; set; }

        /// <summary>        
        /// Level of verbosity for code generator information
        /// </summary>
        [ValueArgument(typeof(string), 'w', "codegenverbosity", Description = "Sets the verbosity level for code generator information", Optional = true, DefaultValue = "Silent")]
        public string CodeGeneratorVerbosityLevel { get; set; }


        /// <summary>
        /// Additional user settings. Each setting should be separated by a comma. No whitespaces! (e.g. -m COPTS=-O1,LOPTS=-lm)
        /// </summary>
        [ValueArgument(typeof(string), 'm', "makefileoptions", Description = "Sets the custom make file options. Each option must be separated by a comma from the followings. No whitespaces are allowed.", Optional = true, DefaultValue = "")]
        public string CustomMakeFileArguments { get; set; }

        /// <summary>
        /// a convenience flag for code size analysis
        /// </summary>
        public bool CodeSizeAnalysis
        {
            get
            {
                // False when Analysis is null, since a null string never compares equal to
                // "CodeSize".
                return string.Compare(this.Analysis, "CodeSize", System.StringComparison.InvariantCultureIgnoreCase) == 0;
            }
        }

        /// <summary>
        /// a convenience flag for code coverage analysis
        /// </summary>
        public bool CodeCoverageAnalysis
        {
            get
            {
                return string.Compare(this.Analysis, "CodeCoverage", System.StringComparison.InvariantCultureIgnoreCase) == 0;
            }
        }

        /// <summary>
        /// The custom make file arguments, where each argument has its own line. Arguments are simply split by the comma character.
        /// </summary>
        public string[] MakeFileLines
        {
            // A null value yields an empty array, and empty entries are dropped, so
            // "COPTS=-O1,,LOPTS=-lm" gives two lines. A comma cannot appear inside one option.
            get
            {
                string commaSeparatedMakeFileArgs = (this.CustomMakeFileArguments ?? string.Empty);
                char[] separator = new char[] { ',' };
                string[] makeFileArgs = commaSeparatedMakeFileArgs.Split(separator, System.StringSplitOptions.RemoveEmptyEntries);
                return makeFileArgs;
            }
        }

        /// <summary>
        /// Stays null when NoLog is set.
        /// </summary>
        public string LogFileDirectory { get; set; }
    }
}
