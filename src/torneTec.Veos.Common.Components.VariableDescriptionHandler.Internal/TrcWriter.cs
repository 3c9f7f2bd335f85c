/*
 * Produces a compiled trace (TRZ) file by running an external variable manager tool on copies of
 * the trace file and the build's map file. CreateResult checks the requested type, checks that the
 * base class's BuildResult has an existing map file, and resolves the tool path. CreateTrzFile
 * then places the trc and map under one base name in a new temp folder, runs the tool with -g on
 * the trc, and copies the resulting trz to the target. The temp folder is deleted in a finally
 * block, whether generation succeeds or fails.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
  using System;
  using System.IO;
  using System.Diagnostics;
  using Libraries.BuilderCore;
  using Libraries.BuilderTypes.CodeGeneration;
  using Libraries.BuilderTypes.IO;
  using Libraries.BuilderTypes.VariableDescription;
  using Libraries.VeosTypes;

  using Messages;

  /// <summary>
  /// Offers generation of TRZ files from trace and MAP information.
  /// </summary>
  internal class TrcWriter : VariableDescriptionWriter
  {
    /// <summary>
    /// Contains the trace file
    /// </summary>
    private IVariableDescriptionFileDescriptor traceFile;

    /// <summary>
    /// Initializes a new instance of the <see cref="TrcWriter"/> class.
    /// </summary>
    /// <param name="traceFile">Trace file.</param>
    /// <param name="targetPlatform">The Target platform.</param>
    public TrcWriter(IVariableDescriptionFileDescriptor traceFile, ITargetPlatform targetPlatform)
      : base(VariableDescriptionType.Trace, targetPlatform)
    {
      // The descriptor is stored as given and only read later, when CreateTrzFile copies its
      // FullPath into the temp folder.
      this.traceFile = traceFile;
    }

    public override void CreateResult(string fileName)
    {
      // This overload always requests CompiledTrace, the only type the two-argument overload
      // accepts.
      this.CreateResult(VariableDescriptionType.CompiledTrace, fileName);
    }

    /// <summary>
    /// Creates the TRZ result.
    /// </summary>
    /// <exception cref="ArgumentException">The variable description type must be CompiledTrace.</exception>
    /// <exception cref="VariableDescriptionHandlerException"></exception>
    public override void CreateResult(VariableDescriptionType variableDescriptionType, string filename)
    {
      if (variableDescriptionType != VariableDescriptionType.CompiledTrace)
      {
        throw new ArgumentException("Variable description type must be CompiledTrace", "variableDescriptionType");
      }

      if (this.BuildResult == null || this.BuildResult.MapFile == null || !this.BuildResult.MapFile.Exists)
      {
        throw new VariableDescriptionHandlerException("Map file is missing");
      }

      // The environment variable takes priority. If it is unset, the path falls back to an
      // RttTools folder beside the application's base directory, so the blank check below only
      // catches a variable that is set but blank.
      var rttToolsPath = Environment.GetEnvironmentVariable("TORNETEC_RTT_TOOLS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RttTools");
      if (string.IsNullOrWhiteSpace(rttToolsPath))
      {
        var exceptionMessage = new RttToolsNotInstalledMessage();
        BuilderCore.Default.MessageForwarder.Submit(exceptionMessage);
        throw new VariableDescriptionHandlerException("Environment variable TORNETEC_RTT_TOOLS is missing. Please reinstall.");
      }
      // Whether the executable exists is first tested when the process starts below.
      var pathToVariableManager = Path.Combine(rttToolsPath, "variablemanager.exe");
      if (string.IsNullOrWhiteSpace(pathToVariableManager))
      {
        throw new VariableDescriptionHandlerException("Could not find variable manager in RTT Tools. Path is invalid.");
      }

      this.CreateTrzFile(filename, pathToVariableManager);
    }


    private void CreateTrzFile(string trzFile, string pathToVariableManager)
    {
      // A GUID subfolder gives every call its own working directory, so parallel runs don't
      // collide and the whole folder can be removed afterwards.
      var tempFolder = Path.Combine(Path.GetTempPath(), "torneTec VEOS", Guid.NewGuid().ToString());
      try
      {
        Directory.CreateDirectory(tempFolder);

        // All three files share the target's base name; for example, target out\model.trz gives
        // model.trc, model.map and model.trz in the temp folder. The code expects the tool to
        // write model.trz there.
        var trzFileName = Path.GetFileNameWithoutExtension(trzFile);
        var tempTrcFilePath = Path.Combine(tempFolder, trzFileName + ".trc");
        var tempMapFilePath = Path.Combine(tempFolder, trzFileName + ".map");
        var tempTrzFilePath = Path.Combine(tempFolder, trzFileName + ".trz");

        File.Copy(this.traceFile.FullPath, tempTrcFilePath);
        File.Copy(this.BuildResult.MapFile.FullPath, tempMapFilePath);

        var arguments = string.Format("-g \"{0}\"", tempTrcFilePath);

        ProcessStartInfo psi = new ProcessStartInfo(pathToVariableManager)
        {
          UseShellExecute = false,
          Arguments = arguments,
          RedirectStandardError = true,
          RedirectStandardOutput = true
        };

        var variableManagerProcess = new Process
        {
          StartInfo = psi
        };
        variableManagerProcess.Start();
        // Redirected output and error are read asynchronously with no handlers attached, which
        // drains both pipes so the tool cannot stall on a full buffer while WaitForExit waits.
        variableManagerProcess.BeginOutputReadLine();
        variableManagerProcess.BeginErrorReadLine();
        variableManagerProcess.WaitForExit();

        // A non-zero exit code is reported as a message and then thrown; the finally block still
        // removes the temp folder.
        if (variableManagerProcess.ExitCode != 0)
        {
          var msg = new FailedToGenerateTrzMessage(trzFile);
          BuilderCore.Default.MessageForwarder.Submit(msg);
          throw new VariableDescriptionHandlerException("TRZ generation failed.");
        }

        // An existing target is overwritten. If the tool exits with 0 but writes no trz, this copy
        // throws.
        File.Copy(tempTrzFilePath, trzFile, true);
      }
      finally
      {
        if (Directory.Exists(tempFolder))
        {
          DeleteDirectory(tempFolder);
        }
      }
    }

    /// <summary>
    /// Clears attributes so read-only entries don't block deletion, and recurses depth-first so
    /// each directory is empty when the non-recursive Directory.Delete runs.
    /// </summary>
    private void DeleteDirectory(string targetDir)
    {
      File.SetAttributes(targetDir, FileAttributes.Normal);

      string[] files = Directory.GetFiles(targetDir);
      string[] dirs = Directory.GetDirectories(targetDir);

      foreach (string file in files)
      {
        File.SetAttributes(file, FileAttributes.Normal);
        File.Delete(file);
      }

      foreach (string dir in dirs)
      {
        DeleteDirectory(dir);
      }

      Directory.Delete(targetDir, false);
    }
  }
}
