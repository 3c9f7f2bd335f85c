/*
 * Tests the ECU configuration wrapper: modules are built from a parameter definition file and a
 * definition path, filled by XML import, exported and re-imported, and checked for reference
 * resolution and error messages. The Det tests use the typed IDet interface. The Demo tests use an
 * untyped module and read values by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.Veos.Common.Plugins.DetCodeGenerator.Definition;
using Xunit;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// ECU configuration (003): typed modules from parameter definitions, import, export, references.
    /// </summary>
    public class EcuConfigurationTests
    {
        /// <summary>
        /// All definition and value files are resolved against the test output directory, so they
        /// must be copied there at build time.
        /// </summary>
        private static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string DetDefinition = Path.Combine(OutDir, "ModuleDefinitions", "Det.arxml");
        private static readonly string DemoDefinition = Data("Demo.arxml");

        private static string Data(string name) => Path.Combine(OutDir, "Data", "Ecuc", name);

        private static XmlDocument Xml(string text)
        {
            var document = new XmlDocument();
            document.LoadXml(text);
            return document;
        }

        private static IDet ImportDet(XmlDocument values)
        {
            // The definition path selects which module definition inside the file is used; a path
            // that does not match gives ErrParamDefNotFound, as the missing-definition test shows.
            IModule module = WrapperGenerator.CreateNewModuleClass(DetDefinition, "/torneTec_Sim/Det", typeof(IDet), new ModuleManager(), out List<IMessage> messages);
            Assert.Empty(messages);
            IDet det = Assert.IsAssignableFrom<IDet>(module);
            // An import that is not Ok fails the test here, so every caller receives a fully
            // imported module.
            Assert.Equal(EnumImportExportResult.Ok, XmlImport.Import(values, det));
            return det;
        }

        private static void AssertDetValues(IDet det)
        {
            // These four expectations are shared by the first import and by the re-import of its
            // export, so both must match them.
            Assert.False(det.DetGeneral.DetUsePrintf);   // definition default
            Assert.True(det.DetGeneral.DetCountErrors);
            Assert.Equal(16L, det.DetGeneral.DetBufferSize);
            Assert.False(det.DetGeneral.DetVersionApi);  // default true, set false
        }

        private static IModule ImportDemo(ModuleManager manager, string values)
        {
            // Without an interface type the module is only an IModule, so its values are read
            // through Reflector by property name.
            IModule demo = WrapperGenerator.CreateNewModuleClass(DemoDefinition, "/Test/Demo", manager, out List<IMessage> messages);
            Assert.Empty(messages);
            // The import result is not asserted so that the enumeration test can still inspect the
            // messages of an import that reports an error.
            XmlImport.Import(Xml(values), demo);
            return demo;
        }

        [Fact]
        public void DetModuleFromDefinitionCastsToIDetWithImportedValues()
        {
            AssertDetValues(ImportDet(Xml(File.ReadAllText(Data("DetValues.arxml")))));
        }

        [Fact]
        public void ExportedValuesImportAgainToTheSameValues()
        {
            IDet det = ImportDet(Xml(File.ReadAllText(Data("DetValues.arxml"))));
            XmlExport.Export(new[] { (Module)det }, out XmlDocument exported);
            AssertDetValues(ImportDet(Xml(exported.OuterXml)));

            // A module without package is exported into the default package.
            ((Module)det).ARPath = "/Det";
            XmlExport.Export(new[] { (Module)det }, out exported);
            // After ARPath is set to "/Det", the re-imported qualified name is expected to be
            // "/ECUC/Det".
            Assert.Equal("/ECUC/Det", ((Module)ImportDet(Xml(exported.OuterXml))).QualifiedName);
        }

        [Fact]
        public void ReferenceParameterResolvesToItsTargetContainer()
        {
            var manager = new ModuleManager();
            IModule demo = ImportDemo(manager, File.ReadAllText(Data("DemoValues.arxml")));
            string reference = (string)Reflector.GetProperty(Reflector.GetProperty(demo, "DemoGeneral"), "DemoChannelRef");

            // The reference is resolved through the same manager the module was created with.
            ContainerBase target = Assert.IsAssignableFrom<ContainerBase>(manager.GetReferenceTarget(reference));
            Assert.Equal("ChannelB", target.GetName());
            Assert.Equal(2L, Reflector.GetProperty(target, "DemoChannelId"));
        }

        [Fact]
        public void MissingDefinitionFileOrDefinitionReferenceGivesItsMessage()
        {
            List<IMessage> messages;
            // A missing file gives null and exactly one message of the missing-file type.
            Assert.Null(WrapperGenerator.CreateNewModuleClass(Path.Combine(OutDir, "NoSuch.arxml"), "/torneTec_Sim/Det", typeof(IDet), new ModuleManager(), out messages));
            Assert.IsType<ErrParameterDefinitionFileDoesNotExist>(Assert.Single(messages));

            Assert.Null(WrapperGenerator.CreateNewModuleClass(DetDefinition, "/torneTec_Sim/Dem", typeof(IDet), new ModuleManager(), out messages));
            Assert.IsType<ErrParamDefNotFound>(Assert.Single(messages));
        }

        [Fact]
        public void EnumerationValueOutsideItsLiteralsGivesItsMessage()
        {
            // Changing SLOW to MEDIUM puts a value outside the enumeration's literals into the
            // imported document.
            IModule demo = ImportDemo(new ModuleManager(), File.ReadAllText(Data("DemoValues.arxml")).Replace(">SLOW<", ">MEDIUM<"));

            Assert.IsType<ErrSetEnumParameterValue>(Assert.Single(((Module)demo).ImportExportResult.Messages));
            // After the rejected value, DemoMode is expected to read FAST.
            Assert.Equal("FAST", Reflector.GetProperty(Reflector.GetProperty(demo, "DemoGeneral"), "DemoMode").ToString());
        }
    }
}
