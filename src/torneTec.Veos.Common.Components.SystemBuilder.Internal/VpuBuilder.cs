using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using torneTec.Veos.Common.Components.BuildManager;
using torneTec.Veos.Common.Components.BuildManager.Internal;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderCore.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.SmiHandler.Configuration;
using torneTec.Veos.Common.Libraries.SmiReader;
using torneTec.Veos.Common.Libraries.VeosObjectModel;
using torneTec.Veos.Common.Libraries.VeosTypes;
using SmiPortDirection = torneTec.Veos.Common.Libraries.SmiHandler.Configuration.VpuPortDirection;
using VpuPortDirection = torneTec.Veos.Common.Libraries.VeosObjectModel.VpuPortDirection;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Builds one VPU of a simulation system from its input file: gives the VPU its ports, tasks and files, writes its
    /// generated code and sets up the build of its binary.
    /// </summary>
    internal class VpuBuilder : IVpuBuilder
    {
        #region Fields

        /// <summary>The name of the application frame the SMI handler writes, in the target directory.</summary>
        private const string ApplicationFrameFile = "AppFrm_generated.c";

        /// <summary>The model's C source and header files.</summary>
        private readonly List<ICodeFileDescriptor> modelFiles = new List<ICodeFileDescriptor>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the builder of a VPU.
        /// </summary>
        /// <param name="inputFile">The input file (.smi or .ctlgz).</param>
        /// <param name="vpu">The VPU in the simulation system.</param>
        public VpuBuilder(string inputFile, IVpu vpu)
        {
            this.InputFile = inputFile;
            this.Vpu = vpu;
            this.BuildSettings = new VpuBuildSettings();
            this.CodeAnalysisSettings = new CodeAnalysisSettings();
            this.MakePackage = new MakePackage();
        }

        #endregion

        #region Properties

        /// <summary>Gets the input file.</summary>
        public string InputFile { get; private set; }

        /// <summary>Gets the VPU.</summary>
        public IVpu Vpu { get; private set; }

        /// <summary>Gets the settings of the VPU's build.</summary>
        public VpuBuildSettings BuildSettings { get; private set; }

        /// <summary>Gets the analyses of the VPU's build.</summary>
        public IAnalysisSettings CodeAnalysisSettings { get; private set; }

        /// <summary>Gets the additions to the VPU's makefile.</summary>
        public MakePackage MakePackage { get; private set; }

        /// <summary>Gets or sets the directory the VPU's generated and built files are written to.</summary>
        public string TargetDirectory { get; set; }

        /// <summary>Gets the name of the VPU's binary: the VPU's name made a C identifier.</summary>
        public string ModuleName
        {
            get
            {
                string name = Regex.Replace(this.Vpu.Name, "[^A-Za-z0-9_]", "_");
                return char.IsDigit(name, 0) ? "_" + name : name;
            }
        }

        /// <summary>Gets or sets the result of the VPU's build, or null if it was not built.</summary>
        public IBuildResult BuildResult { get; set; }

        /// <summary>
        /// Gets the variables of the VPU's generated code (the code generators' accessible code symbols), which its
        /// A2L file describes besides the model's variables.
        /// </summary>
        internal IList<IVariableDescription> GeneratedVariables { get; } = new List<IVariableDescription>();

        /// <summary>
        /// Gets or sets what gives the text of the sections the VPU's services add to its A2L file (A2ML, IF_DATA XCP,
        /// memory segments); null for none.
        /// </summary>
        internal Func<CustomVariableSection, string> CustomVariableSections { get; set; }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Creates the VPU from its input file: reads the SMI file, has the SMI handler write the application frame
        /// (AppFrm_generated.c) into the target directory, and gives the VPU its target, ports, tasks and variable
        /// description.
        /// </summary>
        /// <returns>Whether the VPU was created; if not, a message says why.</returns>
        internal bool CreateVpu()
        {
            if (!string.Equals(Path.GetExtension(this.InputFile), ".smi", StringComparison.OrdinalIgnoreCase))
            {
                throw new SystemBuilderException(string.Format("Building a VPU from {0} is not available yet: only .smi model interfaces are built.", Path.GetFileName(this.InputFile)));
            }

            SmiParseInfo parseInfo;
            try
            {
                parseInfo = SmiParser.Parse(this.InputFile);
            }
            catch (Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException)
            {
                new SmiFileCannotBeReadMessage(this.InputFile, e.Message).Submit();
                return false;
            }

            ISmiHandlerConfiguration configuration = new Libraries.SmiHandler.SmiHandler().GetConfiguration(parseInfo, this.TargetDirectory);

            this.Vpu.TargetSimulationModule.TsmIdentifier = this.BuildSettings.TargetBoardName + "_" + this.BuildSettings.CompilerName;
            this.Vpu.TargetSoftware.Configuration.SmartFeatureManagerConfiguration.HasDsDaq = configuration.DaqType == DaqType.DsDaq;
            this.AddPorts(parseInfo, configuration);
            this.AddTasks(configuration);
            string smiDirectory = Path.GetDirectoryName(Path.GetFullPath(this.InputFile));
            this.modelFiles.AddRange(parseInfo.SourceFiles.Select(file => new CodeFileDescriptor(Path.Combine(smiDirectory, file), CodeFileFormat.CSource)));
            this.modelFiles.AddRange(parseInfo.HeaderFiles.Select(file => new CodeFileDescriptor(Path.Combine(smiDirectory, file), CodeFileFormat.HeaderFile)));
            if (!string.IsNullOrWhiteSpace(parseInfo.VariableDescription))
            {
                this.Vpu.VpuFileReferences.AddNewVariableDescription().SetFileName(Path.Combine(smiDirectory, parseInfo.VariableDescription));
            }

            return true;
        }

        /// <summary>
        /// Sets up the build of the VPU's binary in the target directory: the model's source and header files as
        /// application files, the application frame as frame file, the target directory (which holds the generated
        /// headers) as include directory, the lines added to the makefile, the analyses, the TSM configuration of the
        /// build settings and, with the build process' verbosity Normal, the verbose mode.
        /// </summary>
        /// <param name="target">The build manager's builder of the VPU's binary.</param>
        internal void SetUpTarget(ITargetBuilder target)
        {
            string targetDirectory = Path.GetFullPath(this.TargetDirectory);
            target.ModuleName = this.ModuleName;
            target.VpuGuid = this.Vpu.Id;
            target.ModuleDir = targetDirectory;
            target.TsmConfiguration = this.GetTsmConfiguration();
            foreach (ICodeFileDescriptor file in this.modelFiles)
            {
                target.ApplicationFiles.Add(file);
            }

            target.FrameFiles.Add(new CodeFileDescriptor(Path.Combine(targetDirectory, ApplicationFrameFile), CodeFileFormat.CSource));
            target.IncludeDirectories.Add(targetDirectory);
            foreach (string line in this.MakePackage.CustomMakeFileOptions)
            {
                target.CustomMakeFileLines.Add(line);
            }

            target.CodeAnalysis.EnableCodeSizeAnalysis = this.CodeAnalysisSettings.EnableCodeSizeAnalysis;
            target.CodeAnalysis.EnableCodeCoverageAnalysis = this.CodeAnalysisSettings.EnableCodeCoverageAnalysis;
            target.EnableVerboseMode = BuilderCore.Default.Preferences.BuildProcessLogging.DisplayDetailLevel == VerbosityLevel.Normal;
        }

        /// <summary>
        /// Writes the VPU's variable descriptions from its build result into the folder of its binary, and refers the
        /// VPU to them: each A2L file gets the missing sections, the generated variables and the addresses of the
        /// symbol table; each trace (TRC) file is compiled with the map file into a TRZ file. A variable description
        /// that cannot be written is reported with a <see cref="VariableDescriptionCannotBeWrittenMessage"/>.
        /// </summary>
        /// <param name="handler">The variable description handler.</param>
        /// <returns>Whether every variable description was written.</returns>
        internal bool WriteVariableDescriptions(IVariableDescriptionHandler handler)
        {
            string directory = Path.GetDirectoryName(this.BuildResult.DownloadFile.FullPath);
            foreach (IFileReference file in this.Vpu.VpuFileReferences.VariableDescriptions)
            {
                bool isTrace = string.Equals(file.Reference.Extension, ".trc", StringComparison.OrdinalIgnoreCase);
                if (!isTrace && !string.Equals(file.Reference.Extension, ".a2l", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                string result = Path.Combine(directory, Path.GetFileNameWithoutExtension(file.Reference.Name) + (isTrace ? ".trz" : ".a2l"));
                try
                {
                    IVariableDescriptionWriter writer = handler.CreateVariableDescriptionWriter(
                        new VariableDescriptionFileDescriptor(file.Reference.FullName, isTrace ? VariableDescriptionType.Trace : VariableDescriptionType.AsapMcd2Mc),
                        this.BuildResult.TargetPlatform);
                    writer.BuildResult = this.BuildResult;
                    if (!isTrace)
                    {
                        this.AddGeneratedVariables(writer);
                    }

                    writer.CreateResult(result);
                }
                catch (Exception e) when (e is OffSimBaseException || e is IOException || e is XmlException || e is UnauthorizedAccessException)
                {
                    new VariableDescriptionCannotBeWrittenMessage(file.Reference.FullName, e.Message).Submit();
                    return false;
                }

                file.SetFileName(result);
            }

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gives an A2L writer the variables of the VPU's generated code and the sections of its services.
        /// </summary>
        private void AddGeneratedVariables(IVariableDescriptionWriter writer)
        {
            foreach (IVariableDescription variables in this.GeneratedVariables)
            {
                foreach (IVariableDescriptor variable in variables.Variables)
                {
                    writer.VariableDescriptionTree.AddVariableDescriptor(variable);
                }

                foreach (IVariableDescriptorGroup group in variables.Groups)
                {
                    writer.VariableDescriptionTree.AddVariableDescriptorGroup(group);
                }
            }

            writer.AddCustomVariableSection += this.CustomVariableSections;
        }

        /// <summary>
        /// Gets the TSM configuration of the build settings' board and compiler: of the given compiler version, else of
        /// the newest.
        /// </summary>
        private ITsmConfiguration GetTsmConfiguration()
        {
            if (this.BuildSettings.CompilerVersion != null)
            {
                return TargetSimulationConfigurations.Default.GetConfiguration(this.BuildSettings.TargetBoardName, this.BuildSettings.CompilerName, this.BuildSettings.CompilerVersion.ToString());
            }

            ITsmConfiguration configuration;
            TargetSimulationConfigurations.Default.TryGetConfiguration(this.BuildSettings.TargetBoardName, this.BuildSettings.CompilerName, out configuration, true);
            return configuration;
        }

        /// <summary>
        /// Gives the VPU a port for each port of the SMI handler's configuration: a vectorial port for an array
        /// variable, else a scalar one, with its initial values; the ports' elements get consecutive access indices.
        /// </summary>
        private void AddPorts(SmiParseInfo parseInfo, ISmiHandlerConfiguration configuration)
        {
            uint accessIndex = 0;
            foreach (var ports in parseInfo.Ports.Zip(configuration.VpuPorts, (smiPort, handlerPort) => new { smiPort, handlerPort }))
            {
                ISmiHandlerVpuPort handlerPort = ports.handlerPort;
                IVpuPortBase port;
                if (ports.smiPort.ArrayWidth == null)
                {
                    IScalarVpuPort scalarPort = this.Vpu.AddNewScalarVpuPort(Guid.NewGuid());
                    scalarPort.Element.InitialValue = handlerPort.InitValues[0];
                    port = scalarPort;
                }
                else
                {
                    IVectorialVpuPort vectorialPort = this.Vpu.AddNewVectorialVpuPort(Guid.NewGuid());
                    vectorialPort.ArraySize = (uint)handlerPort.InitValues.Length;
                    for (int i = 0; i < handlerPort.InitValues.Length; i++)
                    {
                        vectorialPort.Elements[i].InitialValue = handlerPort.InitValues[i];
                    }

                    port = vectorialPort;
                }

                port.Name = handlerPort.Name;
                port.Direction = handlerPort.Direction == SmiPortDirection.In ? VpuPortDirection.In
                    : handlerPort.Direction == SmiPortDirection.Out ? VpuPortDirection.Out : VpuPortDirection.InOut;
                port.AccessIndex = accessIndex;
                accessIndex += (uint)handlerPort.InitValues.Length;
            }
        }

        /// <summary>
        /// Gives the VPU's operating system a DAQ raster for each task of the SMI handler's configuration: the task's
        /// name, its sample time as rate and its index (the one the task's DAQ call passes) as raster index.
        /// </summary>
        private void AddTasks(ISmiHandlerConfiguration configuration)
        {
            uint taskIndex = 0;
            foreach (ISmiHandlerTask task in configuration.Tasks)
            {
                IOperatingSystemDaqRaster raster = this.Vpu.TargetSoftware.AddNewOperatingSystemDaqRaster();
                raster.Name = task.Name;
                raster.Rate = task.SampleTime;
                raster.RasterIndex = taskIndex++;
            }
        }

        #endregion
    }
}
