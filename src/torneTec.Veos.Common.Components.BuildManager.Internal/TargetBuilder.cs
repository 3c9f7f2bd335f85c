using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using torneTec.Veos.Common.Components.BuildManager.Exceptions;
using torneTec.Veos.Common.Components.BuildManager.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderCore.IO;
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosCore.IO;
using torneTec.Veos.Common.Components.BuildManager.Internal.MakeFiles;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
  /// <summary>Build manager class for a complete build process.</summary>
  internal class TargetBuilder : ITargetBuilder
  {
    private readonly IList<ICodeFileDescriptor> applicationFiles;
    private IBuildProcess buildProcess;
    private bool buildValid;
    private readonly IAnalysisSettings codeAnalysis;
    private string compilerOptions;
    private string compilerRoot;
    private readonly ICollection<string> customMakeFileLines;
    private bool enableVerboseMode;
    private readonly IList<ICodeFileDescriptor> frameFiles;
    private readonly IList<string> includeDirectories;
    private readonly IMakeFileFragment makeFileFragment;
    private string moduleBuildDir;
    private string moduleDir;
    private string moduleFileName;
    private string moduleName;
    private string moduleSubDir;
    private ITsmConfiguration tsmConfig;
    private Guid vpuGuid;
    /// <summary>
    /// The guard starts signalled. MakeMakefile resets it when a build begins. FinishBuild, Build,
    /// BuildValid = false and ResetEntryLock set it again. While it is reset, another MakeMakefile
    /// call blocks.
    /// </summary>
    private readonly ManualResetEvent reentranceGuard;
    private TargetBuildCompletedEventHandler onTargetBuildCompleted;
    /// <summary>
    /// All accessors lock this object. Monitor locks are reentrant, so nested calls on the same
    /// thread do not deadlock.
    /// </summary>
    private readonly object targetBuilderSynchronizationRoot = new object();

    public TargetBuilder()
    {
      this.applicationFiles = new List<ICodeFileDescriptor>();
      this.frameFiles = new List<ICodeFileDescriptor>();
      this.includeDirectories = new List<string>();
      this.codeAnalysis = new CodeAnalysisSettings();
      this.buildValid = false;
      this.makeFileFragment = new MakeFileFragment(this);
      this.BuildProcess = null;
      this.customMakeFileLines = new List<string>();
      this.reentranceGuard = new ManualResetEvent(true);
    }

    /// <summary>Gets the application file objects.</summary>
    /// <value>The application file objects.</value>
    public IList<ICodeFileDescriptor> ApplicationFiles
    {
      get
      {
        // The live list is returned. The lock covers only reading the reference, not the caller's
        // later use of the list.
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.applicationFiles;
        }
      }
    }

    /// <summary>Gets or sets the build process to be executed.</summary>
    /// <value>The build process to be executed.</value>
    protected IBuildProcess BuildProcess
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.buildProcess;
        }
      }
      private set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.buildProcess = value;
        }
      }
    }

    /// <summary>Gets or sets a value indicating whether the current build is valid.</summary>
    /// <value>A value indicating whether the current build is valid.</value>
    public bool BuildValid
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.buildValid;
        }
      }
      // Invalidating through this setter also releases the guard, so a waiting build can proceed.
      internal set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.buildValid = value;

          if(false == value)
          {
            // Signal, that build environment is ready
            this.reentranceGuard.Set();
          }
        }
      }
    }

    /// <summary>Gets the code analysis settings.</summary>
    /// <value>The code analysis settings.</value>
    public IAnalysisSettings CodeAnalysis
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.codeAnalysis;
        }
      }
    }

    /// <summary>Gets or sets the compiler options.</summary>
    /// <value>The compiler options.</value>
    public string CompilerOptions
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.compilerOptions;
        }
      }
      set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.compilerOptions = value;
        }
      }
    }

    /// <summary>Gets or sets the compiler root directory.</summary>
    /// <value>The compiler root directory.</value>
    protected string CompilerRoot
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.compilerRoot;
        }
      }
      private set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.compilerRoot = value;
        }
      }
    }

    /// <summary>Gets the custom make file lines.</summary>
    /// <value>The custom make file lines.</value>
    public ICollection<string> CustomMakeFileLines
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.customMakeFileLines;
        }
      }
    }

    /// <summary>Gets or sets a value indicating whether to enable verbose mode.</summary>
    /// <value>Indicates whether verbose mode is enabled.</value>
    public bool EnableVerboseMode
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.enableVerboseMode;
        }
      }
      set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.enableVerboseMode = value;
        }
      }
    }

    /// <summary>Gets the frame file objects.</summary>
    /// <value>The frame files.</value>
    public IList<ICodeFileDescriptor> FrameFiles
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.frameFiles;
        }
      }
    }

    /// <summary>Gets the additional include directories.</summary>
    /// <value>The additional include directories.</value>
    public IList<string> IncludeDirectories
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.includeDirectories;
        }
      }
    }

    /// <summary>The make file fragment.</summary>
    protected IMakeFileFragment MakeFileFragment
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.makeFileFragment;
        }
      }
    }

    /// <summary>Gets or sets the directory that is used as build directory.</summary>
    /// <value>The module build directory.</value>
    protected string ModuleBuildDir
    {
      get
      {
        return this.moduleBuildDir;
      }

      private set
      {
        this.moduleBuildDir = value;
      }
    }

    /// <summary>Gets or sets the directory where the build process for this module should be run.</summary>
    /// <value>The module directory.</value>
    public string ModuleDir
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.moduleDir;
        }
      }
      // A changed directory invalidates the build, so the next Build() runs every step. The field
      // is written directly, so the guard is not touched.
      set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          if(this.moduleDir != value)
          {
            this.moduleDir = value;
            this.buildValid = false;
          }
        }
      }
    }

    /// <summary>Gets or sets the object file name.</summary>
    /// <value>Name of the module file.</value>
    public string ModuleFileName
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.moduleFileName;
        }
      }

      private set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.moduleFileName = value;
        }
      }
    }

    /// <summary>Gets or sets the module name.</summary>
    /// <value>The module name.</value>
    /// <exception cref="BuildManagerException">Thrown when the module name
    ///                                          is not a valid C-identifier</exception>
    public string ModuleName
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.moduleName;
        }
      }
      // The stored name is trimmed, but the comparison uses the untrimmed value. So " A" against
      // "A" validates again and invalidates the build. If validation throws, buildValid keeps its
      // old value.
      set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          if(this.moduleName != value)
          {
            this.SetModuleName(value);
            this.buildValid = false;
          }
        }
      }
    }

    /// <summary>Gets or sets the module sub directory.</summary>
    /// <value>The module sub directory.</value>
    protected string ModuleSubDir
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.moduleSubDir;
        }
      }
      private set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.moduleSubDir = value;
        }
      }
    }

    /// <summary>Gets or sets the TSM configuration parameters.</summary>
    /// <value>The TSM configuration parameters.</value>
    public ITsmConfiguration TsmConfiguration
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.tsmConfig;
        }
      }
      set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.tsmConfig = value;
        }
      }
    }

    /// <summary>Sets a value to stop the build process running or not.</summary>
    /// <value>The stop build request value.</value>
    public bool StopBuildRequest
    {
      // Ignored until CompileSources has stored a build process. The value is forwarded under the
      // lock, so a stop request from another thread reaches the running process.
      set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          if(null == this.BuildProcess)
          {
            return;
          }

          this.BuildProcess.StopBuildRequest = value;
        }
      }
    }

    /// <summary>Gets or sets the VPU identifier.</summary>
    /// <value>The VPU identifier.</value>
    public Guid VpuGuid
    {
      get
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          return this.vpuGuid;
        }
      }
      set
      {
        lock(this.targetBuilderSynchronizationRoot)
        {
          this.vpuGuid = value;
        }
      }
    }

    #region event handler

    /// <summary>Event for finishing a build process.</summary>
    /// <remarks>This event is called in <see cref="FinishBuild"/> under consideration of reentrance safety.</remarks>
    public event TargetBuildCompletedEventHandler OnTargetBuildCompleted
    {
      // Lock-free update. If another thread swapped the delegate between the read and
      // CompareExchange, the loop retries with the new value, so no subscription is lost.
      add
      {
        TargetBuildCompletedEventHandler current = this.onTargetBuildCompleted;
        TargetBuildCompletedEventHandler previous;

        do
        {
          previous = current;
          var combined = (TargetBuildCompletedEventHandler)Delegate.Combine(previous, value);
          current = Interlocked.CompareExchange(ref this.onTargetBuildCompleted, combined, previous);
        }
        while(!ReferenceEquals(current, previous));
      }

      remove
      {
        TargetBuildCompletedEventHandler current = this.onTargetBuildCompleted;
        TargetBuildCompletedEventHandler previous;

        do
        {
          previous = current;
          var remaining = (TargetBuildCompletedEventHandler)Delegate.Remove(previous, value);
          current = Interlocked.CompareExchange(ref this.onTargetBuildCompleted, remaining, previous);
        }
        while(!ReferenceEquals(current, previous));
      }
    }

    #endregion event handler
    #region methods

    /// <summary>Build the source code of this module.</summary>
    public void Build()
    {
      if(false == this.BuildValid)
      {
        // This clears the flag on the process kept from the previous build. CompileSources then
        // replaces that process with a new one.
        this.StopBuildRequest = false;
        bool compiled = false;

        try
        {
          this.MakeMakefile();

          this.CompileSources();
          this.ParseSymbolTable();
          compiled = true;

          this.FinishBuild(BuildResultState.OK);
          this.buildValid = true;
        }
        catch(Exception)
        {
          // If FinishBuild(OK) itself throws, for example because an artifact cannot be read,
          // Failed is not reported as well. The exception still propagates.
          if(false == compiled)
          {
            this.FinishBuild(BuildResultState.Failed);
          }

          throw;
        }
        finally
        {
          this.reentranceGuard.Set();
        }
      }
      else
      {
        // Signal, if nothing is to do
        this.reentranceGuard.Set();
      }
    }

    /// <summary>
    ///   Initializes the module directory, the module subdirectory, the model directory and the module build
    ///   directory.
    /// </summary>
    /// <exception cref="System.IO.DirectoryNotFoundException">Thrown if the module directory could not be initialized.</exception>
    public void DetermineModuleDirs()
    {
      // Throws if ModuleDir does not exist. The model directory and the TSM build directory are
      // created when missing. Leading dots are stripped from the relative sub directory.
      // ModuleFileName is the build directory, the module name and the download extension.
      BuildManagerComponent.ExecuteSynchronized
        (this.targetBuilderSynchronizationRoot,
        () =>
        {
          if(!Directory.Exists(this.ModuleDir))
          {
            new ModuleDirNotFound(this.ModuleDir).Submit();
            throw new DirectoryNotFoundException
              ("Unable to access VPU/ECU module directory " + this.ModuleDir);
          }
        });

      ModelDirectoryAccess modelDirectory = BuildManagerComponent.ExecuteSynchronized
        (this.targetBuilderSynchronizationRoot, () => new ModelDirectoryAccess(this.ModuleDir, this.ModuleName));

      if(false == modelDirectory.Exists)
      {
        modelDirectory.Create();
      }

      DirectoryAccess tsmDir = BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => modelDirectory.GetModelBuildDirectory(this.TsmConfiguration));

      if(false == tsmDir.Exists)
      {
        tsmDir.Create();
      }

      this.ModuleSubDir = BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => this.ModuleDir.GetRelativePath(tsmDir.FullPath).TrimStart('.'));

      this.ModuleBuildDir = BuildManagerComponent.ExecuteSynchronized
        (this.targetBuilderSynchronizationRoot,
        () => modelDirectory.GetModelBuildDirectory(this.tsmConfig).FullPath);

      this.ModuleFileName = BuildManagerComponent.ExecuteSynchronized
        (this.targetBuilderSynchronizationRoot,
        () => Path.Combine(this.ModuleBuildDir, this.ModuleName + this.TsmConfiguration.DownloadFileExtension));
    }

    /// <summary>Compiles the sources of the module.</summary>
    /// <exception cref="BuildManagerException">Is thrown if the build process fails.</exception>
    public void CompileSources()
    {
      // A new build process is created for each compile. It is stored under the lock before it
      // starts, so StopBuildRequest can reach it while it runs.
      IBuildProcess buildProcess = Parameters.CreateBuildProcess(this);

      buildProcess.TargetApplicationName = this.ModuleName;

      buildProcess.WorkingDirectory = this.moduleDir;

      // Save this build process for stopping build in case of customer's stop request
      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => { this.BuildProcess = buildProcess; });

      // A false result submits MakeFailed and throws BuildManagerException with that message text.
      if(false == this.BuildProcess.StartProcess(this.ModuleBuildDir))
      {
        string message = new MakeFailed(
          MessageParameter.EncodeObjectInformation(this.moduleName, this.vpuGuid)).Submit().MessageText;

        throw new BuildManagerException(message);
      }
    }

    /// <summary>Finishes the build process by analyzing the io information and raising the OnTargetBuildCompleted event.</summary>
    /// <param name="buildResultState">   State of the build result.</param>
    /// <exception cref="BuildManagerException">Is thrown if the build process
    ///                                          is not completed successfull.</exception>
    public void FinishBuild(BuildResultState buildResultState)
    {
      // check if event must be raised
      lock(this.targetBuilderSynchronizationRoot)
      {
        if(null != this.onTargetBuildCompleted)
        {
          // Build Result is only created, when all steps of building were done without error (BuildResultState == OK)
          IBuildResult buildResult = null;

          if(BuildResultState.OK == buildResultState)
          {
            buildResult = BuildManagerComponent.ExecuteSynchronized(
              this.targetBuilderSynchronizationRoot,
              () => PostBuildHandler.CreateBuildResult(this, this.ModuleBuildDir));
          }

          this.onTargetBuildCompleted(this, buildResultState, buildResult);
        }

        // Signal for reentrance
        this.reentranceGuard.Set();
      }
    }

    /// <summary>Execute all steps to make the make file for the currently selected TSM and module.</summary>
    public void MakeMakefile()
    {
      // Enter method only if current build is finished
      while(true)
      {
        // ManualResetEvent releases every waiter at once. The check with WaitOne(0) and the Reset
        // inside the lock let only one released caller claim the build. The others loop and wait
        // again.
        this.reentranceGuard.WaitOne();

        lock(this.targetBuilderSynchronizationRoot)
        {
          if(this.reentranceGuard.WaitOne(0))
          {
            this.reentranceGuard.Reset();
            break;
          }
        }
      }

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => this.CheckConfiguration());

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => this.SetCompilerRoot());

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => this.DetermineModuleDirs());

      if(!Directory.Exists(this.ModuleBuildDir))
      {
        Directory.CreateDirectory(this.ModuleBuildDir);
      }

      // The fragment is reset and filled, prepared, checked and finally saved to the build
      // directory, in that order. Saving last writes only the checked content.
      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => this.SetupMakeFileFragment());

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () =>
        {
          PreBuildHandler.PrepareMakeFileFragment(this, this.MakeFileFragment);
        });

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () =>
        {
          PreBuildHandler.PerformPreBuildCheck(this.MakeFileFragment, this.tsmConfig);
        });

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => this.MakeFileFragment.Save(this.ModuleBuildDir));
    }

    /// <summary>Parses the symbol table that is created by make.</summary>
    public void ParseSymbolTable()
    {
      // Needs ModuleSubDir and ModuleBuildDir, which DetermineModuleDirs sets during MakeMakefile.
      // The map header merge runs only after parsing succeeded.
      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => Parameters.CallSymbolTableParser(this, this.ModuleSubDir));

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => PostBuildHandler.SetMapFileIdentifier(this, this.ModuleBuildDir));
      BuilderCore.Default.WriteLineToOutput("GENERATING SYMBOL TABLE SUCCEEDED", true);
      BuilderCore.Default.WriteLineToOutput();
    }

    /// <summary>Forces a reset of the entry lock for the need of a new build process execution.</summary>
    internal void ResetEntryLock()
    {
      // The guard is released unconditionally, even while a build holds it. A second MakeMakefile
      // can then enter.
      this.reentranceGuard.Set();
    }

    /// <summary>Adds file to given file group.</summary>
    /// <param name="files">      The code file descriptor files.</param>
    /// <param name="targetGroups">file groups of target to be added to</param>
    private void AddFileToFileGroup(IEnumerable<ICodeFileDescriptor> files, IFileGroupCollection targetGroups)
    {
      // Descriptors that are CodeFileDescriptor get the TSM target platform set in place. This
      // changes the caller's objects. Formats not listed, such as headers, are not added. Unknown
      // formats are reported and skipped.
      lock(this.targetBuilderSynchronizationRoot)
      {
        ITargetPlatform targetPlatform = new BuildTargetPlatform(this.TsmConfiguration);

        foreach(ICodeFileDescriptor item in files)
        {
          var descriptorCopy = item as CodeFileDescriptor;
          if(null != descriptorCopy)
          {
            descriptorCopy.TargetPlatform = targetPlatform;
          }
          switch(item.FileFormat)
          {
            case CodeFileFormat.CSource:
              targetGroups.SourceFiles.Files.Add(item);

              break;

            case CodeFileFormat.Object:
              targetGroups.ObjectFiles.Files.Add(item);

              break;

            case CodeFileFormat.Library:
              targetGroups.LibraryFiles.Files.Add(item);

              break;

            case CodeFileFormat.Assembler:
              targetGroups.AssemblerFiles.Files.Add(item);

              break;

            case CodeFileFormat.Unknown:
              new UnknownCodeFileFormatFoundMessage(item.FullPath).Submit();
              break;
          }
        }
      }
    }

    /// <summary>Checks the configuration of the selected TSM.</summary>
    /// <exception cref="BuildManagerException">Thrown when an invalid 
    ///                                          configuration was found.</exception>
    private void CheckConfiguration()
    {
      lock(this.targetBuilderSynchronizationRoot)
      {
        // Code size analysis is rejected for boards whose name starts with "HostPC", ignoring
        // case.
        if(this.CodeAnalysis.EnableCodeSizeAnalysis && this.TsmConfiguration.TargetBoard.StartsWith(
          "HostPC", StringComparison.InvariantCultureIgnoreCase))
        {
          new CodeSizeAnalysisNotSupportedForPlatformMessage().Submit();
          throw new BuildManagerException("Code size analysis is not supported for HostPC platforms.");
        }
      }
    }

    /// <summary>Setup make file content fragment prior to rendering make file by TargetBuilderChild sub classes.</summary>
    private void SetupMakeFileFragment()
    {
      lock(this.targetBuilderSynchronizationRoot)
      {
        // The reset comes first, so repeated builds do not add the same files twice. The include
        // directories are the paths of header files from both groups plus the explicit
        // IncludeDirectories.
        this.MakeFileFragment.Reset();

        this.AddFileToFileGroup(this.applicationFiles, this.MakeFileFragment.ApplicationFiles);

        this.AddFileToFileGroup(this.frameFiles, this.MakeFileFragment.FrameFiles);

        var applicationDirectories = from item in this.applicationFiles
                                     where item != null && item.FileFormat == CodeFileFormat.HeaderFile
                                     select item.Path;

        this.MakeFileFragment.IncludeDirectories.UnionWith(applicationDirectories.ToArray());

        var frameDirectories = from item in this.frameFiles where item != null && item.FileFormat == CodeFileFormat.HeaderFile select item.Path;

        this.MakeFileFragment.IncludeDirectories.UnionWith(frameDirectories.ToArray());

        this.MakeFileFragment.IncludeDirectories.UnionWith(this.includeDirectories);
      }
    }

    /// <summary>Sets the compiler root.</summary>
    private void SetCompilerRoot()
    {
      // The compiler root is converted to a short path, and trailing backslashes and spaces are
      // removed. For example, "C:\PROGRA~1\Comp\ " becomes "C:\PROGRA~1\Comp".
      this.CompilerRoot =
        torneTec.Veos.Common.Components.Parameters.TsmConfigurationReader.SetCompilerRoot(this.tsmConfig, null).
          ToShortPathName(true);

      this.CompilerRoot = this.CompilerRoot.TrimEnd('\\', ' ');
    }

    /// <summary>Sets a valid module name.</summary>
    /// <param name="value">The new module name.</param>
    private void SetModuleName(string value)
    {
      if(string.IsNullOrWhiteSpace(value))
      {
        string message = new NameNoValidCIdentifierMessage(value).Submit().MessageText;

        throw new BuildManagerException(message, new ArgumentNullException("value"));
      }

      value = value.Trim();

      if(char.IsDigit(value, 0))
      {
        string message = new NameNoValidCIdentifierMessage(value).Submit().MessageText;

        throw new BuildManagerException(message);
      }

      if(value.Where(c => !char.IsLetterOrDigit(c)).Any(c => '_' != c))
      {
        string message = new NameNoValidCIdentifierMessage(value).Submit().MessageText;

        throw new BuildManagerException(message);
      }

      BuildManagerComponent.ExecuteSynchronized(
        this.targetBuilderSynchronizationRoot,
        () => this.moduleName = value);
    }
    #endregion methods
  }
}
