using System;
using System.Diagnostics;
using System.IO;
using torneTec.Veos.Common.Applications.VpuGenerator;
using Xunit;

// The program's components, its builder and its message forwarders are static: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VpuGenerator.Tests
{
    /// <summary>
    /// Runs VpuGenerator.exe under Mono, as a user starts it, in a new temporary working directory.
    /// </summary>
    internal sealed class ProgramRunner : IDisposable
    {
        public ProgramRunner()
        {
            // A new folder per runner, so runs never see each other's files.
            this.Directory = Path.Combine(Path.GetTempPath(), "VpuGeneratorTests", Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(this.Directory);
        }

        public string Directory { get; }

        public int ExitCode { get; private set; }

        public string Output { get; private set; }

        public string PathOf(string relativePath) => Path.Combine(this.Directory, relativePath);

        public string Write(string relativePath, string content)
        {
            string path = this.PathOf(relativePath);
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Writes the model "Controller" of Data/Smi (its SMI, A2L, C and header files) to in/, the given file with the given text.
        /// </summary>
        public void WriteController(string file, string text)
        {
            foreach (string name in new[] { "Controller.smi", "Controller.a2l", "Controller.c", "Controller.h", "Osim_VpuPorts.h" })
            {
                // Only the named file gets the given text; every other file comes unchanged from
                // Data/Smi.
                this.Write("in/" + name, name == file ? text : CodeGenerationRunner.Data("Smi/" + name));
            }
        }

        public int Run(params string[] args)
        {
            // The assembly path is quoted so spaces in it survive as one argument to mono.
            var startInfo = new ProcessStartInfo("mono", "\"" + new Uri(typeof(VpuGeneratorMain).Assembly.CodeBase).LocalPath + "\" " + string.Join(" ", args))
            {
                WorkingDirectory = this.Directory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // HOME points into the working directory, so anything the program keeps under HOME
            // lands in the folder Dispose deletes.
            startInfo.EnvironmentVariables["HOME"] = this.Directory;
            using (Process process = Process.Start(startInfo))
            {
                // Standard error is read asynchronously while standard output is read to its end.
                // Reading both synchronously can block once the other pipe's buffer fills.
                var error = process.StandardError.ReadToEndAsync();
                this.Output = process.StandardOutput.ReadToEnd() + error.Result;
                process.WaitForExit();
                this.ExitCode = process.ExitCode;
            }

            return this.ExitCode;
        }

        public void Dispose()
        {
            try
            {
                // An IOException, such as a file still in use, leaves the folder in place instead
                // of failing the test.
                System.IO.Directory.Delete(this.Directory, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
