// Stand-in for SystemDesk's Container Manager API (ContainerApi.ContainerCatalog.Foundation): a catalog file, i.e. a
// catalog written as XML and read back. Written from the calls of TargetLink's container import/export handler (002);
// it is not SystemDesk's code (nor its schema).
using System.IO;
using System.Linq;
using System.Xml.Linq;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3;

namespace torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation
{
    /// <summary>
    /// A catalog file:
    /// <code>
    /// &lt;Catalog Creator="..." S="uuid"&gt;
    ///   &lt;ShortName&gt;name&lt;/ShortName&gt;
    ///   &lt;Category&gt;category&lt;/Category&gt;
    ///   &lt;Ablocks&gt;
    ///     &lt;Ablock&gt;&lt;ShortName&gt;kind&lt;/ShortName&gt;
    ///       &lt;Files&gt;&lt;File MimeType="..." Type="..." Creator="..."&gt;relative/path&lt;/File&gt;&lt;/Files&gt;
    ///     &lt;/Ablock&gt;
    ///   &lt;/Ablocks&gt;
    ///   &lt;Signature&gt;base64&lt;/Signature&gt;
    /// &lt;/Catalog&gt;
    /// </code>
    /// </summary>
    public class ContainerCatalogXmlDocument
    {
        #region Properties

        /// <summary>Gets or sets the catalog.</summary>
        public Catalog RootElement { get; set; }

        /// <summary>Gets or sets the path of the catalog file.</summary>
        public string XmlFile { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the catalog to the catalog file.
        /// </summary>
        public void WriteXmlFile()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(this.XmlFile)));
            new XDocument(ToXml(this.RootElement)).Save(this.XmlFile);
        }

        /// <summary>
        /// Reads the catalog from the catalog file.
        /// </summary>
        public void ReadXmlFile()
        {
            XElement root = XDocument.Load(this.XmlFile).Root;
            Catalog catalog = new Catalog();
            catalog.Creator = (string)root.Attribute("Creator");
            catalog.S = (string)root.Attribute("S");
            catalog.ShortName = new ShortName { Value = (string)root.Element("ShortName") };
            catalog.Signature = (string)root.Element("Signature");
            foreach (XElement category in root.Elements("Category"))
            {
                catalog.AddNewCategory().Value = category.Value;
            }
            catalog.AddNewAblocks();
            foreach (XElement element in root.Elements("Ablocks").Elements("Ablock"))
            {
                Ablock ablock = catalog.Ablocks.AblockCollection.AddNew();
                ablock.ShortName = new ShortName { Value = (string)element.Element("ShortName") };
                ablock.AddNewFiles();
                ablock.Files.FileCollection.AddRange(element.Elements("Files").Elements("File").Select(file => new V3.File
                {
                    MimeType = (string)file.Attribute("MimeType"),
                    Type = (string)file.Attribute("Type"),
                    Creator = (string)file.Attribute("Creator"),
                    Value = file.Value
                }));
            }
            this.RootElement = catalog;
        }

        /// <summary>
        /// Makes the XML of a catalog.
        /// </summary>
        /// <param name="catalog">The catalog.</param>
        /// <returns>The root element of the catalog file.</returns>
        internal static XElement ToXml(Catalog catalog)
        {
            return new XElement("Catalog",
                Attribute("Creator", catalog.Creator),
                Attribute("S", catalog.S),
                new XElement("ShortName", catalog.ShortName == null ? null : catalog.ShortName.Value),
                catalog.Categories.Select(category => new XElement("Category", category.Value)),
                catalog.Ablocks == null ? null : new XElement("Ablocks", catalog.Ablocks.AblockCollection.Select(ablock =>
                    new XElement("Ablock",
                        new XElement("ShortName", ablock.ShortName == null ? null : ablock.ShortName.Value),
                        ablock.Files == null ? null : new XElement("Files", ablock.Files.FileCollection.Select(file =>
                            new XElement("File", Attribute("MimeType", file.MimeType), Attribute("Type", file.Type), Attribute("Creator", file.Creator), file.Value)))))),
                catalog.Signature == null ? null : new XElement("Signature", catalog.Signature));
        }

        /// <summary>
        /// Makes an attribute, none for a null value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <returns>The attribute, or null.</returns>
        private static XAttribute Attribute(string name, string value)
        {
            return value == null ? null : new XAttribute(name, value);
        }

        #endregion
    }
}
