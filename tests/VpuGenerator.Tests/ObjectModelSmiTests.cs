/*
 * Runs the VpuGenerator program on an SMI model and checks the application frame it writes, or,
 * for broken inputs, exit code 2 and the messages. Build writes the Controller model files into
 * the runner's in/ folder with the test's SMI text and runs the program with -i on that file. Each
 * test uses its own ProgramRunner, whose directory is removed on dispose. Most cases start from
 * Controller.smi and change one attribute, one file name or drop the closing tag. The last test
 * validates the object model directly, with a known and an unknown TSM identifier.
 */
using System;
using System.IO;
using torneTec.Veos.Common.Libraries.VeosObjectModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// Object model (009), SMI reader and handler (008) and the system builder's .smi path: .smi to validated VPU and
    /// application frame.
    /// </summary>
    public class ObjectModelSmiTests
    {
        /// <summary>
        /// Holds the file's text, not its path; the tests apply Replace to it before writing it.
        /// </summary>
        private static readonly string Controller = Data("Smi/Controller.smi");

        /// <summary>
        /// Writes the model "Controller" (the given SMI file, its A2L, C and header files) to in/ and runs the program on it.
        /// </summary>
        private static int Build(ProgramRunner program, string smi)
        {
            program.WriteController("Controller.smi", smi);
            return program.Run("-i in/Controller.smi");
        }

        [Fact]
        public void SmiBecomesApplicationFrameWithOneFunctionPerTask()
        {
            using (var program = new ProgramRunner())
            {
                // The program's output is the assertion message, so a failed build shows why.
                Assert.True(Build(program, Controller) == 0, program.Output);

                string frame = program.PathOf("Controller_VpuGenerator/AppFrm_generated.c");
                string code = File.ReadAllText(frame);
                Assert.Contains("#include \"xcp_prot.h\"", code);
                // The frame has functions only for Task0 and Task1.
                Assert.DoesNotContain("Task2", code);
                foreach (string task in new[] { "0", "1" })
                {
                    // The search starts at the task's function, so each position below is the
                    // first occurrence after that function's start.
                    string body = code.Substring(code.IndexOf("void Task" + task + "(void)", StringComparison.Ordinal));
                    // Expected order within a task: scale and read the two inputs, call Output,
                    // service XCP, call Update, scale and write the output port, terminate.
                    int[] order =
                    {
                        body.IndexOf("Controller_U.Speed = (uint16)((Osim_GetVpuPortValue_Speed() - -10.0) / 0.5);", StringComparison.Ordinal),
                        body.IndexOf("Controller_U.Load = (float32)((Osim_GetVpuPortValue_Load() - 0.0) / 1.0);", StringComparison.Ordinal),
                        body.IndexOf("Controller_Output" + task + "();", StringComparison.Ordinal),
                        body.IndexOf("DSXCP_service(" + task + ");", StringComparison.Ordinal),
                        body.IndexOf("Controller_Update" + task + "();", StringComparison.Ordinal),
                        body.IndexOf("Osim_SetVpuPortValue_Duty_2(*(Controller_Y.Duty + 2) * 0.25 + 0.0);", StringComparison.Ordinal),
                        body.IndexOf("TerminateTask();", StringComparison.Ordinal),
                    };
                    // The first position must be found, and each later one must be strictly
                    // greater than the one before. Since a missing statement gives -1, any missing
                    // or misplaced statement fails; the message lists all positions and the code.
                    Assert.True(order[0] >= 0 && Array.TrueForAll(new[] { 1, 2, 3, 4, 5, 6 }, i => order[i] > order[i - 1]), string.Join(", ", order) + Environment.NewLine + code);
                }

                // The frame is C the TSM's compiler takes, with the model's header and the VPU's port macros.
                Compile("-std=c99 -fsyntax-only", program.PathOf("in"), frame);
            }
        }

        [Fact]
        public void PortNameThatIsNoCIdentifierFailsTheBuildWithTheValidationMessage()
        {
            using (var program = new ProgramRunner())
            {
                // The space makes the port name no C identifier; the build stops with exit code 2
                // and the validation message.
                Assert.Equal(2, Build(program, Controller.Replace("Name=\"Load\"", "Name=\"Engine load\"")));
                Assert.Contains("ValueIsNotAValidCIdentifierMessage: Name, Engine load", program.Output);
                Assert.Contains("Generating VPU failed!", program.Output);
            }
        }

        [Fact]
        public void SmiThatIsNotWellFormedIsReportedWhereItBreaks()
        {
            using (var program = new ProgramRunner())
            {
                Assert.Equal(2, Build(program, Controller.Replace("</Smi>", string.Empty)));
                Assert.Contains("SmiFileCannotBeReadMessage", program.Output);
                Assert.Contains("Line 12", program.Output);
                Assert.DoesNotContain("Exception", program.Output);
            }
        }

        [Fact]
        public void SmiPortOfUnknownDirectionIsReportedWithItsLine()
        {
            using (var program = new ProgramRunner())
            {
                Assert.Equal(2, Build(program, Controller.Replace("Direction=\"Out\"", "Direction=\"Up\"")));
                Assert.Contains("\"Up\" is none of In, Out, InOut. Line 10", program.Output);
            }
        }

        [Fact]
        public void MissingVariableDescriptionFailsTheValidation()
        {
            using (var program = new ProgramRunner())
            {
                // Pointing the SMI at an A2L file that is not written makes the internal
                // validation fail.
                Assert.Equal(2, Build(program, Controller.Replace("Controller.a2l", "Missing.a2l")));
                Assert.Contains("InternalValidationErrorMessage", program.Output);
            }
        }

        [Fact]
        public void VpuOfUnknownTargetSimulationModuleIsInvalid()
        {
            ISimulationSystem system = ObjectFactory.CreateNew<ISimulationSystem>("System");
            IVpu vpu = system.AddNewVpu(Guid.NewGuid());
            vpu.Name = "Vpu";

            // A VPU with a known TSM identifier passes creation-phase validation.
            vpu.TargetSimulationModule.TsmIdentifier = "HostPC_GCC";
            Assert.True(system.PerformValidation(ValidationPhase.Create));

            // Changing only the identifier to an unknown one makes the same system fail
            // validation.
            vpu.TargetSimulationModule.TsmIdentifier = "HostPC_Nothing";
            Assert.False(system.PerformValidation(ValidationPhase.Create));
        }
    }
}
