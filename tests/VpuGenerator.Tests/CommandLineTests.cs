/*
 * Runs the program through ProgramRunner, which writes input files into its own folder, returns
 * the exit code of each Run and collects the text in Output; disposing it ends the session.
 */
using System.IO;
using Xunit;

namespace VpuGenerator.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void WithoutArgumentsPrintsStartupTextAndUsage()
        {
            using (var program = new ProgramRunner())
            {
                Assert.Equal(0, program.Run());
                Assert.Contains("Version: " + typeof(torneTec.Veos.Common.Applications.VpuGenerator.VpuGeneratorMain).Assembly.GetName().Version, program.Output);
                // No unfilled format placeholder may remain in the startup or usage text.
                Assert.DoesNotContain("{0}", program.Output);
                Assert.DoesNotContain("{1}", program.Output);
                Assert.Contains("For help type -? or --help.", program.Output);
                Assert.Contains("Argument -i (--input) is not optional.", program.Output);
                Assert.Contains("--makefileoptions", program.Output);
            }
        }

        [Fact]
        public void InvalidOptionsAreRefusedWithTheirError()
        {
            using (var program = new ProgramRunner())
            {
                program.Write("in/model.smi", "<Smi />");
                program.Write("in/model.txt", string.Empty);
                // Each pair is an argument line and a fragment its error text must contain. Ports
                // 80 and 70000 are refused, the first as internal and the second as external, and
                // so are equal internal and external ports.
                var cases = new[]
                {
                    new[] { "-i in/missing.smi", "does not exist" },
                    new[] { "-i in/model.txt", "has wrong file extension" },
                    new[] { "-i in/model.smi -a Bogus", "Invalid value for analysis option" },
                    new[] { "-i in/model.smi -j 80", "Internal XCP port is invalid" },
                    new[] { "-i in/model.smi -e 70000", "External XCP port is invalid" },
                    new[] { "-i in/model.smi -j 5000 -e 5000", "should not be equal" },
                    new[] { "-i in/model.smi -w Bogus", "Bogus is no valid verbosity value" },
                    new[] { "-i in/model.smi -v Bogus", "Bogus is no valid verbosity value" },
                    new[] { "-i in/model.smi -c missing.bc", "Cannot find file 'missing.bc'" },
                };
                foreach (string[] c in cases)
                {
                    // The arguments and the full output go into the failure message to show which
                    // case broke.
                    Assert.True(program.Run(c[0]) == 1, c[0] + ": " + program.Output);
                    Assert.Contains(c[1], program.Output);
                }
            }
        }

        [Fact]
        public void MessageLogIsWrittenBesideTheOutputFileUnlessNoLog()
        {
            using (var program = new ProgramRunner())
            {
                program.Write("in/model.smi", "<Smi />");

                // The -n run comes first, because the later run leaves a log in the same folder.
                // Exit codes are not checked here, only whether the log exists.
                program.Run("-i in/model.smi -n");
                Assert.False(File.Exists(program.PathOf("VpuGenerator.log")), program.Output);

                program.Run("-i in/model.smi");
                Assert.True(File.Exists(program.PathOf("VpuGenerator.log")), program.Output);
            }
        }
    }
}
