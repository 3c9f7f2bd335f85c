using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.BuildManager;
using torneTec.Veos.Common.Components.BuildManager.Internal;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderCore.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.SmiHandler.Configuration;
using torneTec.Veos.Common.Libraries.SmiReader;
using torneTec.Veos.Common.Libraries.VeosObjectModel;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.XcpCodeGenerator;
using torneTec.Veos.Common.Plugins.XcpCodeGenerator.Definition;
using IXcpServiceInstance = torneTec.Veos.Common.Plugins.XcpCodeGenerator.IXcpServiceInstance;
using SmiPortDirection = torneTec.Veos.Common.Libraries.SmiHandler.Configuration.VpuPortDirection;
using VpuPortDirection = torneTec.Veos.Common.Libraries.VeosObjectModel.VpuPortDirection;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Builds one VPU of a simulation system from its input file: gives the VPU its ports, tasks and files, writes its
    /// generated code and sets up the build of its binary. An SMI file describes the model whose application frame the
    /// SMI handler writes; a V-ECU container holds the application's C files and the ECU configuration from which the
    /// code generators write the basic software and the frame.
    /// </summary>
    internal class VpuBuilder : IVpuBuilder
    {
        #region Fields

        /// <summary>The name of the application frame the SMI handler writes, in the target directory.</summary>
        private const string ApplicationFrameFile = "AppFrm_generated.c";

        /// <summary>The model's C source and header files.</summary>
        private readonly List<ICodeFileDescriptor> modelFiles = new List<ICodeFileDescriptor>();

        /// <summary>The C source files of the frame: the application frame, or the generated files.</summary>
        private readonly List<ICodeFileDescriptor> frameFiles = new List<ICodeFileDescriptor>();

        /// <summary>The folders of the generated headers.</summary>
        private readonly List<string> includeDirectories = new List<string>();

        /// <summary>The code generation controller, which runs the code generators of the ECU configuration.</summary>
        private readonly ICodeGenerationController codeGenerationController;

        /// <summary>Whether the VPU gets a new A2L file (&lt;module&gt;.a2l): its input has no variable description.</summary>
        private bool createsVariableDescription;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the builder of a VPU.
        /// </summary>
        /// <param name="inputFile">The input file (.smi or .ctlgz).</param>
        /// <param name="vpu">The VPU in the simulation system.</param>
        /// <param name="codeGenerationController">The code generation controller.</param>
        public VpuBuilder(string inputFile, IVpu vpu, ICodeGenerationController codeGenerationController)
        {
            this.InputFile = inputFile;
            this.Vpu = vpu;
            this.codeGenerationController = codeGenerationController;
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
        /// Creates the VPU from its input file: from a V-ECU container (see <see cref="CreateVpuFromContainer"/>), or
        /// reads the SMI file, has the SMI handler write the application frame (AppFrm_generated.c) into the target
        /// directory, and gives the VPU its target, ports, tasks and variable description.
        /// </summary>
        /// <returns>Whether the VPU was created; if not, a message says why.</returns>
        internal bool CreateVpu()
        {
            this.Vpu.TargetSimulationModule.TsmIdentifier = this.BuildSettings.TargetBoardName + "_" + this.BuildSettings.CompilerName;
            if (string.Equals(Path.GetExtension(this.InputFile), ".ctlgz", StringComparison.OrdinalIgnoreCase))
            {
                return this.CreateVpuFromContainer();
            }

            if (!string.Equals(Path.GetExtension(this.InputFile), ".smi", StringComparison.OrdinalIgnoreCase))
            {
                throw new SystemBuilderException(string.Format("A VPU cannot be built from {0}: only .smi model interfaces and .ctlgz V-ECU containers are built.", Path.GetFileName(this.InputFile)));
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

            this.frameFiles.Add(new CodeFileDescriptor(Path.Combine(Path.GetFullPath(this.TargetDirectory), ApplicationFrameFile), CodeFileFormat.CSource));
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
        /// Sets up the build of the VPU's binary in the target directory: the model's (application's) source and header
        /// files as application files, the application frame or the generated C files as frame files, the target
        /// directory and the folders of the generated headers as include directories, the lines added to the makefile,
        /// the analyses, the TSM configuration of the build settings and, with the build process' verbosity Normal, the
        /// verbose mode.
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

            foreach (ICodeFileDescriptor file in this.frameFiles)
            {
                target.FrameFiles.Add(file);
            }

            foreach (string directory in new[] { targetDirectory }.Concat(this.includeDirectories).Distinct())
            {
                target.IncludeDirectories.Add(directory);
            }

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
        /// symbol table; each trace (TRC) file is compiled with the map file into a TRZ file. A VPU whose input has no
        /// variable description (a V-ECU container) gets a new A2L file &lt;module&gt;.a2l with the generated variables
        /// and the sections of its services. A variable description that cannot be written is reported with a
        /// <see cref="VariableDescriptionCannotBeWrittenMessage"/>.
        /// </summary>
        /// <param name="handler">The variable description handler.</param>
        /// <returns>Whether every variable description was written.</returns>
        internal bool WriteVariableDescriptions(IVariableDescriptionHandler handler)
        {
            string directory = Path.GetDirectoryName(this.BuildResult.DownloadFile.FullPath);
            if (this.createsVariableDescription)
            {
                string a2lFile = Path.Combine(directory, this.ModuleName + ".a2l");
                if (!this.WriteVariableDescription(() => handler.CreateVariableDescriptionWriter(VariableDescriptionType.AsapMcd2Mc, this.BuildResult.TargetPlatform), true, a2lFile, a2lFile))
                {
                    return false;
                }

                this.Vpu.VpuFileReferences.AddNewVariableDescription().SetFileName(a2lFile);
                return true;
            }

            foreach (IFileReference file in this.Vpu.VpuFileReferences.VariableDescriptions)
            {
                bool isTrace = string.Equals(file.Reference.Extension, ".trc", StringComparison.OrdinalIgnoreCase);
                if (!isTrace && !string.Equals(file.Reference.Extension, ".a2l", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                string result = Path.Combine(directory, Path.GetFileNameWithoutExtension(file.Reference.Name) + (isTrace ? ".trz" : ".a2l"));
                var descriptor = new VariableDescriptionFileDescriptor(file.Reference.FullName, isTrace ? VariableDescriptionType.Trace : VariableDescriptionType.AsapMcd2Mc);
                if (!this.WriteVariableDescription(() => handler.CreateVariableDescriptionWriter(descriptor, this.BuildResult.TargetPlatform), !isTrace, file.Reference.FullName, result))
                {
                    return false;
                }

                file.SetFileName(result);
            }

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes a variable description with a writer of the variable description handler.
        /// </summary>
        /// <param name="createWriter">Creates the writer.</param>
        /// <param name="isAsap2">Whether it is an A2L file, which gets the generated variables and the services' sections.</param>
        /// <param name="file">The variable description, as the message names it.</param>
        /// <param name="result">The file written.</param>
        /// <returns>Whether it was written; if not, a message says why.</returns>
        private bool WriteVariableDescription(Func<IVariableDescriptionWriter> createWriter, bool isAsap2, string file, string result)
        {
            try
            {
                IVariableDescriptionWriter writer = createWriter();
                writer.BuildResult = this.BuildResult;
                if (isAsap2)
                {
                    this.AddGeneratedVariables(writer);
                }

                writer.CreateResult(result);
            }
            catch (Exception e) when (e is OffSimBaseException || e is IOException || e is XmlException || e is UnauthorizedAccessException)
            {
                new VariableDescriptionCannotBeWrittenMessage(file, e.Message).Submit();
                return false;
            }

            return true;
        }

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
        /// Creates the VPU from its V-ECU container: unpacks the container into the target directory, loads its ECU
        /// configuration, runs the code generators of its modules for the TSM's platform into the target directory,
        /// gives the VPU what the frame code generators report (services, ports, bus controllers) and its XCP service,
        /// and keeps the container's C files as application files, the generated ones as frame files and the generated
        /// variables for the A2L file.
        /// </summary>
        /// <returns>
        /// Whether the VPU was created; if not (the container or its ECU configuration cannot be read, a code generator
        /// failed, the XCP configuration is invalid), a message says why.
        /// </returns>
        private bool CreateVpuFromContainer()
        {
            string sourceDirectory = Path.GetFullPath(this.TargetDirectory);
            VEcuContainer container = VEcuContainer.Open(this.InputFile, sourceDirectory);
            var loader = new EcuConfigurationLoader(this.codeGenerationController);
            if (container == null || !loader.Load(container.EcucValuesFiles))
            {
                return false;
            }

            // A missing TSM configuration is reported ("No tsm found").
            ITsmConfiguration tsm = this.GetTsmConfiguration();
            if (tsm == null)
            {
                return false;
            }

            ICodeGenerationArranger arranger = this.codeGenerationController.CreateCodeGenerator(new BuildTargetPlatform(tsm));
            foreach (IModule module in loader.GeneratedModules)
            {
                arranger.AppendModuleConfiguration(module, false);
            }

            foreach (IModule module in loader.ReferencedModules)
            {
                arranger.AppendModuleConfiguration(module, true);
            }

            // A job that fails reports why and gives no result.
            List<IGenerationResult> results = arranger.StartCodeGeneration(sourceDirectory).ToList();
            if (results.Count < arranger.CodeGenerationJobs.Count())
            {
                return false;
            }

            IVpuTopology topology = new SimulationSystemTopology().Vpus.AddNewItem(this.Vpu.Name, this.Vpu.Id);
            foreach (ICodeGenerationJob job in arranger.CodeGenerationJobs.Where(job => job.MetaModelUpdateSupported))
            {
                job.UpdateMetaModel(topology);
            }

            VpuTopologyTransfer.Transfer(topology, this.Vpu);
            foreach (IGenerationResult result in results)
            {
                this.GeneratedVariables.Add(result.AccessibleCodeSymbols);
                this.frameFiles.AddRange(result.CodeFiles.Where(file => IsOfKind(file.FullPath, ".c")).Select(file => new CodeFileDescriptor(file.FullPath, CodeFileFormat.CSource)));
                this.includeDirectories.AddRange(result.CodeFiles.Where(file => IsOfKind(file.FullPath, ".h")).Select(file => Path.GetDirectoryName(file.FullPath)));
            }

            this.modelFiles.AddRange(container.SourceFiles.Select(file => new CodeFileDescriptor(file, CodeFileFormat.CSource)));
            this.modelFiles.AddRange(container.HeaderFiles.Select(file => new CodeFileDescriptor(file, CodeFileFormat.HeaderFile)));
            this.createsVariableDescription = true;
            return this.ConfigureXcp(loader, tsm);
        }

        /// <summary>
        /// Configures the VPU's XCP service from the build settings' enabled XCP service instances (internal, then
        /// external): the container's DsXCP module, else one of the shipped module definition, gets a service instance
        /// for each with its TCP port and DAQ buffer size; the VPU gets the XCP service with the ports, and its A2L file
        /// the service's sections. The service is off if no instance is enabled or the module leaves it out of the
        /// build.
        /// </summary>
        /// <returns>Whether the XCP configuration is valid; if not, a message says so.</returns>
        private bool ConfigureXcp(EcuConfigurationLoader loader, ITsmConfiguration tsm)
        {
            var settings = new[] { this.BuildSettings.InternalXcpServiceInstance, this.BuildSettings.ExternalXcpServiceInstance };
            var services = new[] { this.Vpu.TargetSoftware.InternalXcpService, this.Vpu.TargetSoftware.ExternalXcpService };
            int[] enabled = Enumerable.Range(0, settings.Length).Where(index => settings[index].Enabled).ToArray();
            if (enabled.Length == 0)
            {
                return true;
            }

            IDsXCP module = loader.Xcp ?? loader.CreateXcp();
            var configuration = new XcpConfiguration(module, string.Equals(tsm.TargetBoard, "HostPC", StringComparison.OrdinalIgnoreCase));
            for (int i = 0; i < enabled.Length; i++)
            {
                IDsXcpServiceInstance instance = i < module.DsXcpServiceInstance.Count ? module.DsXcpServiceInstance[i]
                    : module.DsXcpServiceInstance.AddNew(enabled[i] == 0 ? "InternalXcpService" : "ExternalXcpService");
                instance.DsXCPServiceInstanceDaqBufferSize = settings[enabled[i]].BufferSize;
                IXcpServiceInstance service = i == 0 ? configuration.FirstService : configuration.SecondService;
                service.TcpPort = settings[enabled[i]].TcpPort;
                services[enabled[i]].TcpPort = service.TcpPort;
            }

            if (!configuration.Validate())
            {
                new XcpConfigurationInvalidMessage(this.Vpu.Name).Submit();
                return false;
            }

            this.Vpu.TargetSoftware.Configuration.HasXcp = !configuration.DSXCP_SERVICE_DISABLED;
            this.CustomVariableSections = new XcpVariableSections(configuration).GetSection;
            return true;
        }

        /// <summary>
        /// Gets whether a file has the given extension.
        /// </summary>
        private static bool IsOfKind(string file, string extension)
        {
            return string.Equals(Path.GetExtension(file), extension, StringComparison.OrdinalIgnoreCase);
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
