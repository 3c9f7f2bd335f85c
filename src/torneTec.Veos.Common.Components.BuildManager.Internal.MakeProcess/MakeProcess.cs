/*
 * Runs the dsmake tool for one target and decides whether the build succeeded.
 * CommandLineArgumentBuilder locates the TSM-specific generic makefile and composes the APP,
 * TARGET and analysis arguments. MakeProcess starts the tool with both streams redirected, echoes
 * each line to the builder output and the current build log, and polls until the process has
 * exited and both streams have ended. Success means stdout contained the success marker, or the
 * build was stopped by the user. Setting StopBuildRequest kills the registered running process.
 * The shared state (buffers, running process, build log) is guarded by separate locks, and
 * NamedOutputBuffer holds the captured text that is saved to files when a build fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using torneTec.Veos.Common.Components.BuildManager.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore.Output;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosCore.Core;
using torneTec.Veos.Common.Libraries.VeosCore.IO;
using FileAccess = torneTec.Veos.Common.Libraries.VeosCore.IO.FileAccess;

namespace torneTec.Veos.Common.Components.BuildManager.Internal.MakeProcess
{
    /// <summary>
    /// Turns a target's TSM configuration and the analysis settings into the dsmake argument
    /// string.
    /// </summary>
    internal static class CommandLineArgumentBuilder
    {
        #region Private constants

        private const string EnableCodeCoverage = "CODE_COVERAGE=ON";
        private const string EnableCodeSize = "CODESIZE=ON";
        private const string TsmSelectorParameter = "TARGET";
        private const string ModuleNameParameter = "APP";

        #endregion

        #region Public methods

        /// <summary>
        /// The result begins with a leading space and has no quoting. For module "Ecu", board "B1",
        /// compiler "gcc" and coverage enabled, it is " -f &lt;makefile&gt; APP=Ecu TARGET=B1_gcc
        /// CODE_COVERAGE=ON". It throws FileNotFoundException after submitting MakeFileNotFound
        /// when the makefile does not exist.
        /// </summary>
        public static string CreateCommandLineArgumentsForDsMake(IBuildProcess buildProcess, ITargetBuilder targetBuilder)
        {
            var args = new StringBuilder();
            var makeFilePath = GetGenericMakeFile(targetBuilder.TsmConfiguration);
            // A null TSM configuration yields an empty path, which File.Exists rejects, so that
            // case also ends here before TsmConfiguration is dereferenced.
            if(!File.Exists(makeFilePath))
            {
                var message = new MakeFileNotFound(makeFilePath).Submit();
                throw new FileNotFoundException(message.MessageText);
            }

            args.AppendFormat(" -f {0}", makeFilePath);
            args.AppendFormat(" {0}={1}", ModuleNameParameter, targetBuilder.ModuleName);
            args.AppendFormat(" {0}={1}_{2}", TsmSelectorParameter, targetBuilder.TsmConfiguration.TargetBoard, targetBuilder.TsmConfiguration.Compiler);
            if(buildProcess.AnalysisSettings.EnableCodeCoverageAnalysis)
            {
                args.AppendFormat(" {0}", EnableCodeCoverage);
            }
            if(buildProcess.AnalysisSettings.EnableCodeSizeAnalysis)
            {
                args.AppendFormat(" {0}", EnableCodeSize);
            }

            return args.ToString();
        }

        /// <summary>
        /// Searches the TSM-specific sim files directory for the configured fragment name,
        /// defaulting to "makefile.mk" when the name is blank. Names are compared
        /// case-insensitively and the short path of the first match is returned. With no match it
        /// returns the plain combined path, and the caller's existence check decides what happens
        /// next.
        /// </summary>
        private static string GetGenericMakeFile(ITsmConfiguration tsmConfiguration)
        {
            if(tsmConfiguration == null)
            {
                return string.Empty;
            }

            var systemBuilderAccessor = SimulatorCore.CreateSystemBuilderAccessor();
            var tsmSpecificSimFilesDirectoryAccess = systemBuilderAccessor.TargetModulesDirectoryAccess.SimFiles.GetTsmSimFilesSpecificDirectory(tsmConfiguration);
           
            var makeFileName = tsmConfiguration.MakefileFragmentFilename;
            if(string.IsNullOrWhiteSpace(makeFileName))
            {
                makeFileName = "makefile.mk";
            }

            var files = tsmSpecificSimFilesDirectoryAccess.ListFiles(item => string.Equals(item.Name, makeFileName, StringComparison.InvariantCultureIgnoreCase));
            if(!files.Any())
            {
                return Path.Combine(tsmSpecificSimFilesDirectoryAccess.FullPath, makeFileName);
            }

            var firstFile = files.First();
            var shortPathFile = firstFile.GetShortPath();
            
            return shortPathFile;
        }

        #endregion
    }

    /// <summary>
    /// Encapsulates the calls to Make process (dsmake.exe) and takes care about the interpretation of the results.
    /// </summary>
    public class MakeProcess : IBuildProcess
    {
        #region Private members

        /// <summary>
        /// processLock guards process start, start-info creation and runningProcess. The output and
        /// error locks serialize work on each stream's buffer, and propertyLock guards the
        /// properties. Monitor locks are reentrant, which the nested acquisitions below rely on.
        /// </summary>
        private readonly object processLock = new object();
        private readonly object outputBufferLock = new object();
        private readonly object errorBufferLock = new object();
        private readonly object propertyLock = new object();

        private readonly ITargetBuilder owner;

        private readonly NamedOutputBuffer stdOutMessage;
        private readonly NamedOutputBuffer stdErrMessage;

        /// <summary>
        /// Holds the build log only for the duration of StartProcess. The stream handlers check it
        /// for null because lines can still arrive after it has been cleared.
        /// </summary>
        private ILogWriter buildLog;

        private string targetApplicationName;
        private string workingDirectory;
        private bool stopBuildRequest;
        /// <summary>
        /// Registered by RunDsMakeProcess while it waits, so that TryStopBuild has a process to
        /// kill.
        /// </summary>
        private Process runningProcess;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets name of target application under construction.
        /// </summary>
        /// <value>
        //  The name of target application.
        //  </value>
        public string TargetApplicationName
        {
            get
            {
                string value;

                lock(propertyLock)
                {
                    value = targetApplicationName;
                }

                return value;
            }
            set
            {
                lock(propertyLock)
                {
                    targetApplicationName = value;
                }
            }
        }

        /// <summary>
        /// Gets the analysis settings.
        /// </summary>
        /// <value>
        /// The analysis settings.
        /// </value>
        public IAnalysisSettings AnalysisSettings
        {
            get
            {
                IAnalysisSettings value;

                lock(propertyLock)
                {
                    value = owner.CodeAnalysis;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets the target simulation module.
        /// </summary>
        /// <value>
        /// The target simulation module.
        /// </value>
        public ITsmConfiguration TargetSimulationModule
        {
            get
            {
                ITsmConfiguration value;

                lock(propertyLock)
                {
                    value = owner.TsmConfiguration;
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the working directory.
        /// </summary>
        /// <value>
        /// The working directory.
        /// </value>
        public string WorkingDirectory
        {
            get
            {
                string value;

                lock(propertyLock)
                {
                    value = workingDirectory;
                }

                return value;
            }
            set
            {
                lock(propertyLock)
                {
                    workingDirectory = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the simulation task has been closed or canceled by the user.
        /// </summary>
        /// <value>
        /// <c>true</c> if simulation task was stopped; <c>false</c> otherwise.
        /// </value>
        public bool StopBuildRequest
        {
            get
            {
                bool value;

                lock(propertyLock)
                {
                    value = stopBuildRequest;
                }

                return value;
            }
            set
            {
                lock(propertyLock)
                {
                    stopBuildRequest = value;

                    // Setting true kills the running process at once. TryStopBuild reads
                    // StopBuildRequest again, re-entering propertyLock on the same thread. Setting
                    // false only clears the flag.
                    if(value)
                    {
                        TryStopBuild();
                    }
                }
            }
        }

        #endregion

        #region Construction and Destruction

        public MakeProcess(ITargetBuilder owner)
        {
            if(owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.owner = owner;

            // Goes through the setter; with false, it only clears the flag.
            StopBuildRequest = false;

            // The buffers are named per module, for example "Ecu.dsmake.out" and "Ecu.dsmake.err",
            // and these names become the failure log file names.
            stdOutMessage = new NamedOutputBuffer(this.owner.ModuleName + ".dsmake.out");
            stdErrMessage = new NamedOutputBuffer(this.owner.ModuleName + ".dsmake.err");

            runningProcess = null;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Starts the build process.
        /// </summary>
        /// <param name="logFileOutputDirectory">The directory where std output and error streams should be saved.</param>
        /// <returns><c>True</c> if process was successful; <c>False</c> otherwise.</returns>
        public bool StartProcess(string logFileOutputDirectory)
        {
            // Each buffer is reset before the start: its text is cleared, its old log file deleted
            // and Closed set back to false. Without this, the wait loop could see Closed left over
            // from a previous run and read stale text.
            lock(outputBufferLock)
            {
                stdOutMessage.ResetLogs(logFileOutputDirectory);
            }

            lock(errorBufferLock)
            {
                stdErrMessage.ResetLogs(logFileOutputDirectory);
            }

            var result = false;

            // The build log is captured once so that both handlers write to the same log for this
            // run.
            var currentBuildLog = LogManager.BuildLog;
            try
            {
                buildLog = currentBuildLog;

                var makeProcess = new Process();
                makeProcess.StartInfo = ConfigureStartInfo();
                makeProcess.StartInfo.RedirectStandardOutput = true;
                makeProcess.StartInfo.RedirectStandardError = true;
                makeProcess.OutputDataReceived += OutputDataReceived;
                makeProcess.ErrorDataReceived += ErrorDataReceived;

                // The asynchronous reads must begin after Start so that lines reach the handlers.
                // PriorityClass can only be set on a started process.
                processLock.ExecuteSynchronized(() =>
                    {
                        makeProcess.Start();

                        makeProcess.PriorityClass = ProcessPriorityClass.Normal;

                        makeProcess.BeginOutputReadLine();
                        makeProcess.BeginErrorReadLine();
                    });

                result = RunDsMakeProcess(makeProcess);

                // Stream logs are written only for a failed build. Each Save call writes only if
                // its stream has been marked closed.
                if(!result)
                {
                    stdOutMessage.Save(logFileOutputDirectory);
                    stdErrMessage.Save(logFileOutputDirectory);
                }
            }
            finally
            {
                // Runs even when building the start info throws, for example when the tool or the
                // makefile is missing, so no stale log or process reference survives.
                buildLog = null;
                runningProcess = null;
            }
            
            return result;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The working directory is converted to its short path. UseShellExecute must be false for
        /// redirection to work. GetPathToDsMake and the argument builder can throw
        /// FileNotFoundException from here.
        /// </summary>
        private ProcessStartInfo ConfigureStartInfo()
        {
            ProcessStartInfo processStartInfo;
            lock (processLock)
            {
                processStartInfo = new ProcessStartInfo
                                       {
                                           FileName = GetPathToDsMake(), 
                                           WorkingDirectory = WorkingDirectory.ToShortPathName(true), 
                                           Arguments = CommandLineArgumentBuilder.CreateCommandLineArgumentsForDsMake(this, owner),
                                           RedirectStandardOutput = true,
                                           RedirectStandardError = true,
                                           UseShellExecute = false, 
                                           CreateNoWindow = true
                                       };
            }
            return processStartInfo;
        }

        /// <summary>
        /// Receives stderr lines on a thread-pool thread. If a stop has been requested, the stream
        /// is marked closed immediately. A null line marks the end of the stream.
        /// </summary>
        private void ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            errorBufferLock.ExecuteSynchronized(() =>
                                                {
                                                    // Close the standard error 
                                                    // stream if we can not work 
                                                    // on it anymore.
                                                    if (StopBuildRequest && !stdErrMessage.Closed)
                                                    {
                                                        stdErrMessage.Closed = true;
                                                    }
                                                });

            if(e.Data != null)
            {
                // The line is appended before the filter below, so a saved error log still
                // contains the lines that are not echoed.
                stdErrMessage.Buffer.AppendLine(e.Data);

                // Only lines mentioning Com_generated.c are filtered. Such a line is not echoed
                // when it contains any of the five listed fragments.
                if(e.Data.Contains("\\Com_generated.c"))
                {
                    if(e.Data.Contains("warning: suggest parentheses around + or - inside shift") ||
                       e.Data.Contains("warning: left-hand operand of comma expression has no effect") ||
                       e.Data.Contains("Com_ReceiveSignal_") ||
                       e.Data.Contains("Com_SendSignal_") ||
                       e.Data.Contains("warning: value computed is not used"))
                    {
                        return;
                    }
                }

                // Error lines are prefixed in both the output window and the build log.
                System.Action errorAction = (() =>
                                                 {
                                                     BuilderCore.Default.WriteLineToOutput(GetMessageText(e.Data), true);
                                                     if(buildLog != null)
                                                     {
                                                         buildLog.WriteLine(GetMessageText(e.Data));
                                                     }
                                                 });
                errorBufferLock.ExecuteSynchronized(errorAction);
            }
            else
            {
                // End of stream: this is one of the two conditions the wait loop in
                // RunDsMakeProcess needs.
                stdErrMessage.Closed = true;
            }
        }

        /// <summary>
        /// For example, "x" becomes "BuildManager \t: x".
        /// </summary>
        private string GetMessageText(string data)
        {
            return string.Format("{0} \t: {1}", "BuildManager", data);
        }

        /// <summary>
        /// Resolves Bin\dsmake.exe under the target modules directory of the TSM root. If the file
        /// is missing, it submits MakeToolNotFound and throws FileNotFoundException.
        /// </summary>
        private string GetPathToDsMake()
        {
            string dsMakePath;

            lock(processLock)
            {
                var targtModuleDirectoryAccess = TargetModulesDirectoryAccess.GetInstance(SimulatorCore.TsmRoot);
                var binaryFilesDirectoryAccess = new BinaryFilesDirectoryAccess(targtModuleDirectoryAccess);

                if(!binaryFilesDirectoryAccess.DsMakeTool.Exists)
                {
                    var message = new MakeToolNotFound(binaryFilesDirectoryAccess.DsMakeTool.FullPath.EncodeFileInformation()).Submit();
                    throw new FileNotFoundException(message.MessageText);
                }

                dsMakePath = binaryFilesDirectoryAccess.DsMakeTool.FullPath;
            }

            return dsMakePath;
        }

        /// <summary>
        /// Receives stdout lines. Each line is buffered and echoed to the output unprefixed but
        /// written to the build log with the prefix. A null line marks the end of the stream.
        /// </summary>
        private void OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            outputBufferLock.ExecuteSynchronized(() =>
                                                {
                                                    // Close the standard output 
                                                    // stream if we can not work 
                                                    // on it anymore.
                                                    if (StopBuildRequest && !stdOutMessage.Closed)
                                                    {
                                                        stdOutMessage.Closed = true;
                                                    }
                                                });

            if(e.Data != null)
            {
                System.Action outputAction = () =>
                                                 {
                                                    stdOutMessage.Buffer.AppendLine(e.Data);

                                                     BuilderCore.Default.WriteLineToOutput(e.Data, true);
                                                     if(buildLog != null)
                                                     {
                                                         buildLog.WriteLine(GetMessageText(e.Data));
                                                     }
                                                 };

                outputBufferLock.ExecuteSynchronized(outputAction);
            }
            else
            {
                stdOutMessage.Closed = true;
            }
        }

        /// <summary>
        /// Registers the process so it can be stopped, waits for completion, decides the result,
        /// then closes the process and unregisters it under processLock.
        /// </summary>
        private bool RunDsMakeProcess(Process makeProcess)
        {
            var result = false;

            processLock.ExecuteSynchronized(() => runningProcess = makeProcess);

            // Polls every 10 ms until the process has exited and both streams are closed. Waiting
            // for the closings ensures every asynchronous line is in the buffer before stdout is
            // inspected.
            while(! makeProcess.HasExited || (! stdOutMessage.Closed || ! stdErrMessage.Closed))
            {
                Thread.Sleep(10);
            }

            // The exit code is not consulted. The build counts as successful only if the marker
            // text appears anywhere in the captured stdout.
            if(! StopBuildRequest)
            {
                var builtSucceededText = stdOutMessage.Buffer.ToString();
                if(builtSucceededText.Contains("MAKE PROCESS SUCCEEDED"))
                {
                    result = true;
                }
            }
            else
            {
                BuilderCore.Default.WriteLineToOutput("BuildManager", Environment.NewLine + "MAKE PROCESS ABORTED", true);
                // An aborted build reports true, so StartProcess does not save failure logs for
                // it.
                result = true;
            }

            makeProcess.Close();

            // Uses the overload that returns a value; the null it returns is discarded.
            processLock.ExecuteSynchronized<Process>(() =>
                                                {
                                                    runningProcess = null;
                                                    return null;
                                                });

            return result;
        }

        /// <summary>
        /// Does nothing unless a stop was requested and a process is registered. Exceptions from
        /// Kill, such as when the process has already exited, are passed to
        /// ManageExceptionWithSubmitMessage instead of reaching the caller of the setter.
        /// </summary>
        private void TryStopBuild()
        {
            if(! StopBuildRequest)
            {
                return;
            }

            if(runningProcess != null)
            {
                try
                {
                    processLock.ExecuteSynchronized(() => runningProcess.Kill());
                }
                catch(Exception e)
                {
                    e.ManageExceptionWithSubmitMessage();
                }
            }
        }

        #endregion

        #region BinaryFilesDirectoryAccess structure

        /// <summary>
        /// Maps the "Bin" folder under the target modules directory, and dsmake.exe inside it, for
        /// GetPathToDsMake.
        /// </summary>
        private class BinaryFilesDirectoryAccess : DirectoryAccess
        {
            #region Private constants

            private const string DirectoryName = "Bin";
            private const string DsMakeBinaryName = "dsmake.exe";

            #endregion

            #region Public fields

            public readonly FileAccess DsMakeTool;

            #endregion

            #region Construction and Destruction

            /// <summary>
            /// Initializes a new instance of the <see cref="MakeProcess.BinaryFilesDirectoryAccess"/> class.
            /// </summary>
            /// <param name="parentDirectory">
            /// The parent directory.
            /// </param>
            public BinaryFilesDirectoryAccess(TargetModulesDirectoryAccess parentDirectory)
                : base(DirectoryName, parentDirectory)
            {
                DsMakeTool = new FileAccess(this, DsMakeBinaryName);
            }

            #endregion
        }

        #endregion
    }
}
