using System;
using System.IO;
using torneTec.TargetLink;
using torneTec.TargetLink.SWContainerImportExportHandler;

namespace TargetLinkHost
{
    /// <summary>
    /// Plays TargetLink's part for the container import/export handler (002): fills the data dictionary with a
    /// software component and its container catalogs, exports the component's SWC container, imports it into the
    /// workspace DD1 and exports the V-ECU implementation container (.ctlgz) with the ECU configuration values.
    /// </summary>
    internal static class Program
    {
        /// <summary>The DD path of the software component.</summary>
        private const string SwcPath = "/Pool/Autosar/SoftwareComponents/Controller";

        /// <summary>The DD folder of the container catalogs.</summary>
        private const string ContainerExchange = "/SubjectArea/ContainerExchange/";

        /// <summary>
        /// Runs the example.
        /// </summary>
        /// <param name="args">The working folder (default: TargetLinkHost.out).</param>
        /// <returns>0 if every step succeeded and DD1 holds the imported component.</returns>
        private static int Main(string[] args)
        {
            string work = Path.GetFullPath(args.Length > 0 ? args[0] : "TargetLinkHost.out");
            string uuid = Guid.NewGuid().ToString();

            // What TargetLink generated: the component's C file and AUTOSAR description, the V-ECU's ECU configuration.
            string cFile = Write(work, "Source/Controller.c", "int Controller_Counter;\n\nvoid Controller_Init(void)\n{\n    Controller_Counter = 0;\n}\n\nvoid Controller_Step(void)\n{\n    Controller_Counter++;\n}\n");
            string arxml = Write(work, "Source/Controller.arxml", "<AUTOSAR xmlns=\"http://autosar.org/3.1.4\"><TOP-LEVEL-PACKAGES><AR-PACKAGE><SHORT-NAME>Swcs</SHORT-NAME><ELEMENTS>"
                + "<APPLICATION-SOFTWARE-COMPONENT-TYPE UUID=\"" + uuid + "\"><SHORT-NAME>Controller</SHORT-NAME></APPLICATION-SOFTWARE-COMPONENT-TYPE>"
                + "</ELEMENTS></AR-PACKAGE></TOP-LEVEL-PACKAGES></AUTOSAR>\n");

            // The data dictionary: the component, its SWC container and the V-ECU container.
            DataDictionary dd = DataDictionary.Current;
            dd.FilePath = Path.Combine(work, "Controller.dd");
            dd.Create(SwcPath).Properties["Uuid"] = uuid;
            DdObject swcCatalog = dd.Create(ContainerExchange + "Controller");
            swcCatalog.Properties["SwcPath"] = SwcPath;
            AddEntry(swcCatalog, cFile, "SourceFiles", "CSource");
            AddEntry(swcCatalog, arxml, "SoftwareComponents", "SwcDescription");
            DdObject vecuCatalog = dd.Create(ContainerExchange + "ControllerVEcu");
            AddEntry(vecuCatalog, "Source/Controller.c", "SourceFiles", "CSource");
            string[] valuesFiles = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EcuConfiguration"), "*.arxml");
            Array.Sort(valuesFiles);
            foreach (string values in valuesFiles)
            {
                File.Copy(values, Write(work, "EcuConfiguration/" + Path.GetFileName(values), string.Empty), true);
                AddEntry(vecuCatalog, "EcuConfiguration/" + Path.GetFileName(values), "EcuConfiguration", "EcucValues");
            }

            bool success;
            using (new LocalAssemblyLoader())
            using (new MessageHandlerSingletonFrame())
            {
                ExportHandlerBuilder builder = new ExportHandlerBuilder();
                builder.Containers.Add("Controller");
                IExportHandler swcExport = builder.CreateExportHandler();
                success = swcExport.ExportContainers();
                DdCMessageHandler.Instance.throwNoteOnSuccess(Path.Combine(work, "Controller.cset"), swcExport.ExportedContainers);
                success &= new SwcContainerImport().doImport(Path.Combine(work, "Import", "Import.cset"), Path.Combine(work, "Controller.ctlg"), true, true, "DD1");

                builder.Reset();
                builder.ContainerType = ContainerTypeEnum.VECU;
                builder.ContainerDestDirectory = work;
                builder.Uuid = Guid.NewGuid().ToString();
                builder.Containers.Add("ControllerVEcu");
                success &= builder.CreateExportHandler().ExportContainers();
                DdCMessageHandler.Instance.dumpMessagesToDdMessageStack();
            }

            dd.MessageStack.ForEach(Console.WriteLine);
            DdObject imported = DataDictionary.Get("DD1").Find(SwcPath);
            Console.WriteLine("DD1: " + (imported == null ? "no " + SwcPath : SwcPath + " Uuid=" + imported.Properties["Uuid"]));
            Console.WriteLine("V-ECU container: " + Path.Combine(work, "ControllerVEcu.ctlgz"));
            return success && imported != null ? 0 : 1;
        }

        /// <summary>
        /// Writes a file of the working folder.
        /// </summary>
        /// <param name="work">The working folder.</param>
        /// <param name="name">The relative path of the file.</param>
        /// <param name="text">The content.</param>
        /// <returns>The full path of the file.</returns>
        private static string Write(string work, string name, string text)
        {
            string path = Path.Combine(work, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Adds a file entry to a DD container catalog.
        /// </summary>
        /// <param name="catalog">The catalog.</param>
        /// <param name="filePath">The file (for a V-ECU container relative to its destination folder).</param>
        /// <param name="ablockKind">The ablock the file goes to.</param>
        /// <param name="category">The kind of the file.</param>
        private static void AddEntry(DdObject catalog, string filePath, string ablockKind, string category)
        {
            DdObject entry = DataDictionary.Current.Create(catalog.Path + "/" + Path.GetFileName(filePath));
            entry.Properties["SubsystemName"] = "Controller";
            entry.Properties["FilePath"] = filePath;
            entry.Properties["AblockKind"] = ablockKind;
            entry.Properties["Category"] = category;
        }
    }
}
