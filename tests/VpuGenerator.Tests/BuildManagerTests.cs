using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using torneTec.Veos.Common.Components;
using torneTec.Veos.Common.Components.BuildManager;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderCore.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;
using Xunit;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The build of a VPU (004) through the BuildManager component, as the SystemBuilder drives it: makefile fragment,
    /// make with the TSM stand-in's makefile and gcc, symbol table from the binary.
    /// </summary>
    [Collection("BuildManager")]
    public class BuildManagerTests : IDisposable
    {
        private readonly string moduleDir = Path.Combine(Path.GetTempPath(), "VpuGeneratorTests", Guid.NewGuid().ToString("N"));
        private readonly StringBuilder output = new StringBuilder();
        private readonly BuilderCore.TextWriterDelegate previousOutput = BuilderCore.Default.OutputMethod;
        private readonly IBuildManager buildManager = ComponentContainer.Default.InitiateLifeCycleForComponent<IBuildManager>(new List<IOffSimRawMessage>(), false);
        private readonly ITargetBuilder target;
        private IBuildResult result;
        private BuildResultState state;

        public BuildManagerTests()
        {
            Directory.CreateDirectory(this.moduleDir);
            BuilderCore.Default.OutputMethod = text => { lock (this.output) { this.output.Append(text); } };
            BuilderCore.Default.Preferences.BuildProcessLogging.CreateLogFile = true;
            BuilderCore.Default.Preferences.BuildProcessLogging.LogFilePath = this.PathOf("make.log");

            this.buildManager.Reset();
            this.target = this.buildManager.AddNewTargetBuilder();
            this.target.ModuleName = "Model";
            this.target.ModuleDir = this.moduleDir;
            this.target.TsmConfiguration = TargetSimulationConfigurations.Default.GetConfiguration("HostPC_GCC", true);
            this.target.ApplicationFiles.Add(this.Data("include/Model.h", CodeFileFormat.HeaderFile));
            this.target.FrameFiles.Add(this.Data("frame.c", CodeFileFormat.CSource));
        }

        private string PathOf(string name) => Path.Combine(this.moduleDir, name);

        private ICodeFileDescriptor Data(string name, CodeFileFormat format)
        {
            string path = this.PathOf(name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Build", name), path);
            return new CodeFileDescriptor(path, format);
        }

        private void Build()
        {
            var completed = new ManualResetEventSlim();
            this.target.OnTargetBuildCompleted += (builder, targetState, buildResult) => this.result = buildResult;
            this.buildManager.BuildError += (sender, exception) => { };
            this.buildManager.BuildCompleted += (buildState, text) => { this.state = buildState; completed.Set(); };
            this.buildManager.BuildTargets();
            Assert.True(completed.Wait(TimeSpan.FromMinutes(2)), "The build did not complete.");
        }

        private IEnumerable<XmlNode> Symbols(string module, string symbol)
        {
            var symbolTable = new XmlDocument();
            symbolTable.Load(this.result.SymbolTableFile.FullPath);
            return symbolTable.SelectNodes($"ddObj/SymbolsObj/ModulenameObj[@name='{module}']/SymbolnameObj[@name='{symbol}']/AddressProperty").Cast<XmlNode>();
        }

        [Fact]
        public void CModelCompilesIntoSharedObjectWithSymbolTableOfItsSymbols()
        {
            this.target.ApplicationFiles.Add(this.Data("model.c", CodeFileFormat.CSource));

            this.Build();

            Assert.Equal(BuildResultState.Successful, this.state);
            Assert.Equal(this.PathOf("Model/HostPC_GCC/Model.so"), this.result.DownloadFile.FullPath);
            Assert.True(this.result.DownloadFile.Exists && this.result.MapFile.Exists);
            Assert.NotEqual("0x0", Assert.Single(this.Symbols("model", "Model_Gain")).InnerText);
            Assert.Single(this.Symbols("model", "Model_Counter"));
            Assert.Single(this.Symbols("frame", "Task0"));
            Assert.Empty(this.Symbols("model", "Model_Extra"));
        }

        [Fact]
        public void CustomMakefileLineReachesTheCompiler()
        {
            this.target.ApplicationFiles.Add(this.Data("model.c", CodeFileFormat.CSource));
            this.target.CustomMakeFileLines.Add("CFLAGS+=-DMODEL_EXTRA");

            this.Build();

            Assert.Equal(BuildResultState.Successful, this.state);
            Assert.Single(this.Symbols("model", "Model_Extra"));
        }

        [Fact]
        public void SyntaxErrorFailsTheBuildWithGccsErrorInOutputAndMakeLog()
        {
            this.target.ApplicationFiles.Add(this.Data("broken.c", CodeFileFormat.CSource));

            this.Build();

            Assert.Equal(BuildResultState.Failed, this.state);
            Assert.Null(this.result);
            Assert.Matches("broken.c:1:[0-9]+: error:", this.output.ToString());
            Assert.Contains("MakeFailed", this.output.ToString());
            Assert.Matches("broken.c:1:[0-9]+: error:", File.ReadAllText(this.PathOf("make.log")));
        }

        [Fact]
        public void CodeSizeAnalysisOnHostPcIsRefused()
        {
            this.target.ApplicationFiles.Add(this.Data("model.c", CodeFileFormat.CSource));
            this.target.CodeAnalysis.EnableCodeSizeAnalysis = true;

            this.Build();

            Assert.Equal(BuildResultState.Failed, this.state);
            Assert.Contains("CodeSizeAnalysisNotSupportedForPlatformMessage", this.output.ToString());
            Assert.False(File.Exists(this.PathOf("Model/HostPC_GCC/Model.mk")));
        }

        public void Dispose()
        {
            BuilderCore.Default.OutputMethod = this.previousOutput;
            BuilderCore.Default.Preferences.BuildProcessLogging.CreateLogFile = false;
            this.buildManager.Reset();
            try
            {
                Directory.Delete(this.moduleDir, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
