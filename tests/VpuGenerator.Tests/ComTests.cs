/*
 * Runs the Com code generator through the code generation controller on values parsed from
 * Com/ComValues.arxml, using helpers from CodeGenerationRunner (Arrange, Generate, NewFolder,
 * Data, Compile). The first test checks the identifiers, timers, packing and trigger calls in
 * Com.h/Com.c and then compiles Com.c. The second test applies one change at a time to a fresh
 * copy of the values and expects no result, no output folder and one message of a given type
 * naming the element involved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The AUTOSAR Com code generator (011) through the controller: Com values with two sent I-PDUs, one carrying a
    /// signal group, and a received I-PDU with deferred signal processing give Com.h/Com.c that compile beside the TSM
    /// stand-in's headers; checked mistakes give their message.
    /// </summary>
    public class ComTests
    {
        [Fact]
        public void ComValuesGiveComModuleWithTheirPdusAndSignalsThatCompiles()
        {
            string folder = NewFolder();
            List<IGenerationResult> results = Generate(Arrange(new ModuleManager(), Values().ToString()), folder, out List<ISubmittedMessage> _);

            // Names from all results are sorted, so the check needs exactly Com.c and Com.h in
            // total but not in any order.
            Assert.Equal(new[] { "Com.c", "Com.h" }, results.SelectMany(result => result.CodeFiles).Select(file => file.Name).OrderBy(name => name));
            string header = File.ReadAllText(Path.Combine(folder, "Com.h"));
            // " +" lets the header pad the name with any number of spaces before the value.
            Assert.Matches(@"#define TxPduBrake +\(\(PduIdType\)1\)", header);
            Assert.Matches(@"#define EngineOn +\(\(Com_SignalIdType\)1\)", header);
            Assert.Matches(@"#define BrakeGroup +\(\(Com_SignalGroupIdType\)2\)", header);
            Assert.Contains("void EngineOnSent();", header);
            string source = File.ReadAllText(Path.Combine(folder, "Com.c"));
            Assert.Contains("case EngineSpeed:", source);
            Assert.Contains("Com_CyclicTimer_TxPduEngine = 10;", source);
            Assert.Contains("Dsfral_PackLE(PduInfoPtr->SduDataPtr, Com_SignalBuffer_BrakeGroup.elemBrakeActive, 8, 1);", source);
            Assert.Contains("Com_TriggerIPDUSend(TxPduBrake);", source);

            // "-c" compiles without linking. The folder is deleted only after every assertion has
            // passed, so a failing run leaves its output behind.
            Compile("-c", folder, "Com.c");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MistakesInTheValuesGiveTheirMessageAndNoCode()
        {
            // Each entry holds a change to the values, the exact message type expected and a name
            // its text must contain. They drop EngineOn's ComBitPosition parameter (the parent of
            // the value ending in /ComBitPosition), the TxPduBrakeTx container, and BrakeGroup's
            // SUB-CONTAINERS.
            var mistakes = new (Action<XDocument> Make, Type Message, string Name)[]
            {
                (values => Container(values, "EngineOn").Descendants().Single(element => element.Value.EndsWith("/ComBitPosition")).Parent.Remove(), typeof(NoBitPosition), "EngineOn"),
                (values => Container(values, "TxPduBrakeTx").Remove(), typeof(NoTxIPdu), "TxPduBrake"),
                (values => Container(values, "BrakeGroup").Elements().Single(element => element.Name.LocalName == "SUB-CONTAINERS").Remove(), typeof(SignalGroupHasNoElements), "BrakeGroup")
            };
            foreach (var mistake in mistakes)
            {
                // The values are reparsed on each pass, so only one change is in effect at a time.
                XDocument values = Values();
                mistake.Make(values);
                string folder = NewFolder();

                Assert.Empty(Generate(Arrange(new ModuleManager(), values.ToString()), folder, out List<ISubmittedMessage> messages));
                // The type is compared with GetType, so a subclass of the expected message does
                // not count. Assert.Single fails on zero or on two matches.
                Assert.Contains(mistake.Name, Assert.Single(messages, message => message.GetType() == mistake.Message).MessageText);
                // NewFolder's path must still be absent, so nothing was written on failure.
                Assert.False(Directory.Exists(folder));
            }
        }

        private static XElement Container(XDocument values, string name)
        {
            // This takes the first child element as the short name. Single throws if no container,
            // or more than one, has that name.
            return values.Descendants().Single(element => element.Name.LocalName == "CONTAINER" && element.Elements().First().Value == name);
        }

        private static XDocument Values()
        {
            return XDocument.Parse(Data("Com/ComValues.arxml"));
        }
    }
}
