using torneTec.Veos.Common.Applications.VpuGenerator.Internal;
using torneTec.Veos.Common.Applications.VpuGenerator.Internal.CommandLine;
using torneTec.Veos.Common.Applications.VpuGenerator.Properties;
using torneTec.Veos.Common.Components.MessageBrowserPanel.ET;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.VeosCore.Core;
using System;

namespace torneTec.Veos.Common.Applications.VpuGenerator
{
    /// <summary>
    /// Main class of the VPU Generator application.
    /// </summary>
    public static class VpuGeneratorMain
    {
        #region Error codes

        /// <summary>
        /// The error code that is returned by the VPU Generator in case no error occurred.
        /// </summary>
        private const int ErrorCodeNoError = 0;

        /// <summary>
        /// The error code that is returned by the VPU Generator in case of a general error.
        /// </summary>
        private const int ErrorCodeGeneralError = 1;

        /// <summary>
        /// The error code that is returned by the VPU Generator in case a build error occurred.
        /// </summary>
        private const int ErrorCodeBuildError = 2;

        #endregion

        /// <summary>
        /// The main method that is run in case the application is called.
        /// </summary>
        /// <param name="args">The command line arguments to be parsed.</param>
        /// <returns>The error code. <seealso cref="ErrorCodeNoError"/>, <seealso cref="ErrorCodeBuildError"/>, <seealso cref="ErrorCodeGeneralError"/>.</returns>
        [STAThread]
        public static int Main(string[] args)
        {
            //
            // Set up exception filter to catch and handle exceptions.
            //
            UnhandledExceptionFilter.Init();

            try
            {
                // The startup line prints the assembly version and the date of the assembly file's
                // last write.
                Console.WriteLine(Resources.StartupMessage, typeof(VpuGeneratorMain).Assembly.GetName().Version, System.IO.File.GetLastWriteTime(typeof(VpuGeneratorMain).Assembly.Location).ToShortDateString());

                // The lifecycle steps must run in this order. ConnectRequired fills the static
                // MessageBrowserPanel and SystemBuilder properties used by the accessors below.
                VpuGeneratorComponent component = new VpuGeneratorComponent();
                component.ConnectProvided();
                component.ConnectRequired();
                component.PrepareToStart();
                component.StartupCompleted();

                // Build output from BuilderCore goes straight to the console.
                BuilderCore.Default.OutputMethod = new BuilderCore.TextWriterDelegate(Console.Write);

                //
                // Parse command line.
                //
                CommandLineOptions options = CommandLineParserWrapper.ParseCommandLine(args);
                // terminate in case of nothing to do (CommandLineParser displays the current usage itself)
                if (options == null)
                {
                    // Null means the parser found nothing to do and has already printed the usage,
                    // so this is not an error.
                    return ErrorCodeNoError;
                }

                //
                // Set up messages.
                //
                MessageBrowserPanelAccess.InitializeMessageForwarder(options.LogFileDirectory);

                //
                // Build.
                //
                if (!SystemBuilderAccess.Build(options))
                {
                    Console.WriteLine(Resources.BuildError);
                    // A failed build returns 2, distinct from 1 for an exception.
                    return ErrorCodeBuildError;
                }
            }
            catch (Exception exc)
            {
                UnhandledExceptionFilter.ManageExceptionWithConsoleOutput(exc);
                // Any exception during startup, parsing or the build maps to 1 after it has been
                // reported on the console.
                return ErrorCodeGeneralError;
            }

            return ErrorCodeNoError;
        }        
    }
}
