using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using torneTec.Veos.Common.Libraries.VeosObjectModel;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Writes a built simulation system to its .osa file, a zip archive: the description of the simulation system at
    /// the root, and a folder for each VPU, named after its binary (module), with the VPU's build result and variable
    /// descriptions:
    /// <code>
    /// SimulationSystem.xml
    /// &lt;module&gt;/&lt;module&gt;.so         the binary
    /// &lt;module&gt;/&lt;module&gt;.map        its map file
    /// &lt;module&gt;/&lt;module&gt;.xml        its symbol table
    /// &lt;module&gt;/&lt;model&gt;.a2l         the variable description(s), if any
    /// </code>
    /// The description:
    /// <code>
    /// &lt;SimulationSystem Name="system"&gt;
    ///   &lt;Vpu Name="vpu" Id="guid" Module="module" Tsm="HostPC_GCC"&gt;
    ///     &lt;Port Name="p" Direction="In|Out|InOut" AccessIndex="0" ArraySize="1" /&gt;
    ///     &lt;DaqRaster Name="Task0" Rate="0.001" RasterIndex="0" /&gt;
    ///     &lt;Xcp InternalPort="31000" ExternalPort="31001" /&gt;        if the VPU has the XCP service
    ///     &lt;File Kind="Download|Map|SymbolTable|VariableDescription"&gt;module/file&lt;/File&gt;
    ///   &lt;/Vpu&gt;
    /// &lt;/SimulationSystem&gt;
    /// </code>
    /// </summary>
    internal static class OsaWriter
    {
        #region Fields

        /// <summary>The name of the description of the simulation system in the archive.</summary>
        private const string DescriptionEntry = "SimulationSystem.xml";

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the .osa file, replacing an existing one.
        /// </summary>
        /// <param name="outputFile">The .osa file.</param>
        /// <param name="system">The simulation system.</param>
        /// <param name="vpuBuilders">The builders of the simulation system's VPUs, with their build results.</param>
        public static void Write(string outputFile, ISimulationSystem system, IEnumerable<VpuBuilder> vpuBuilders)
        {
            var description = new XElement("SimulationSystem", new XAttribute("Name", system.Name));
            var entries = new Dictionary<string, string>();
            foreach (VpuBuilder vpuBuilder in vpuBuilders)
            {
                IVpu vpu = vpuBuilder.Vpu;
                var vpuElement = new XElement(
                    "Vpu",
                    new XAttribute("Name", vpu.Name),
                    new XAttribute("Id", vpu.Id),
                    new XAttribute("Module", vpuBuilder.ModuleName),
                    new XAttribute("Tsm", vpu.TargetSimulationModule.TsmIdentifier));
                foreach (IVpuPortBase port in vpu.VpuPorts)
                {
                    vpuElement.Add(new XElement(
                        "Port",
                        new XAttribute("Name", port.Name),
                        new XAttribute("Direction", port.Direction == VpuPortDirection.In ? "In" : port.Direction == VpuPortDirection.Out ? "Out" : "InOut"),
                        new XAttribute("AccessIndex", port.AccessIndex),
                        new XAttribute("ArraySize", port is IVectorialVpuPort ? ((IVectorialVpuPort)port).ArraySize : 1u)));
                }

                foreach (IOperatingSystemDaqRaster raster in vpu.TargetSoftware.OperatingSystemDaqRasters)
                {
                    vpuElement.Add(new XElement("DaqRaster", new XAttribute("Name", raster.Name), new XAttribute("Rate", raster.Rate), new XAttribute("RasterIndex", raster.RasterIndex)));
                }

                if (vpu.TargetSoftware.Configuration.HasXcp)
                {
                    vpuElement.Add(new XElement("Xcp", new XAttribute("InternalPort", vpu.TargetSoftware.InternalXcpService.TcpPort), new XAttribute("ExternalPort", vpu.TargetSoftware.ExternalXcpService.TcpPort)));
                }

                var files = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("Download", vpuBuilder.BuildResult.DownloadFile.FullPath),
                    new KeyValuePair<string, string>("Map", vpuBuilder.BuildResult.MapFile.FullPath),
                    new KeyValuePair<string, string>("SymbolTable", vpuBuilder.BuildResult.SymbolTableFile.FullPath),
                };
                files.AddRange(vpu.VpuFileReferences.VariableDescriptions.Select(file => new KeyValuePair<string, string>("VariableDescription", file.Reference.FullName)));
                foreach (KeyValuePair<string, string> file in files)
                {
                    string entry = vpuBuilder.ModuleName + "/" + Path.GetFileName(file.Value);
                    entries[entry] = file.Value;
                    vpuElement.Add(new XElement("File", new XAttribute("Kind", file.Key), entry));
                }

                description.Add(vpuElement);
            }

            string path = Path.GetFullPath(outputFile);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Delete(path);
            using (ZipArchive archive = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (Stream stream = archive.CreateEntry(DescriptionEntry).Open())
                {
                    new XDocument(description).Save(stream);
                }

                foreach (KeyValuePair<string, string> entry in entries)
                {
                    archive.CreateEntryFromFile(entry.Value, entry.Key);
                }
            }
        }

        #endregion
    }
}
