// Stand-in for TargetLink's application functions that the container import/export handler (002) calls: reading a
// DD container catalog, and TargetLink's AUTOSAR import, which creates the software components of AUTOSAR files in
// a data dictionary workspace. Written from 002's calls; it is not TargetLink's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace torneTec.TargetLink
{
    /// <summary>
    /// TargetLink's application functions.
    /// </summary>
    internal static class Application
    {
        #region Constants

        /// <summary>The DD folder that receives the imported software components.</summary>
        public const string SoftwareComponentsPath = "/Pool/Autosar/SoftwareComponents";

        /// <summary>Returned by <see cref="ImportAutosarFiles"/> when a file cannot be read.</summary>
        public const ushort AutosarImportFailed = 2;

        #endregion

        #region Methods

        /// <summary>
        /// Gets a container catalog of the current data dictionary.
        /// </summary>
        /// <param name="catalog">Receives the catalog.</param>
        /// <param name="path">The DD path of the catalog (ANSI).</param>
        /// <returns>An error code of the DD API.</returns>
        public static unsafe ushort GetDdCatalog(dsddapi.DSCDDObject* catalog, sbyte* path)
        {
            return dsddapi.GetObject(new string(path), (dsddapi.DSCDDBase*)catalog);
        }

        /// <summary>
        /// Imports AUTOSAR files: each software component type they describe becomes (or updates) the object
        /// <c>/Pool/Autosar/SoftwareComponents/&lt;SHORT-NAME&gt;</c> with its UUID in the property "Uuid".
        /// </summary>
        /// <param name="files">The AUTOSAR files.</param>
        /// <param name="targetDd">The workspace to import into; the current one if empty.</param>
        /// <returns>0, or <see cref="AutosarImportFailed"/> when a file cannot be read (the message is on the stack).</returns>
        public static ushort ImportAutosarFiles(IEnumerable<string> files, string targetDd)
        {
            DataDictionary dd = string.IsNullOrEmpty(targetDd) ? DataDictionary.Current : DataDictionary.Get(targetDd);
            foreach (string file in files)
            {
                XDocument document;
                try
                {
                    document = XDocument.Load(file);
                }
                catch (Exception exception) when (exception is XmlException || exception is System.IO.IOException)
                {
                    dd.AddMessage("FAILURE AUTOSAR import: " + file + " cannot be read: " + exception.Message);
                    return AutosarImportFailed;
                }

                foreach (XElement component in document.Descendants().Where(element => element.Name.LocalName.EndsWith("SOFTWARE-COMPONENT-TYPE", StringComparison.Ordinal)))
                {
                    XElement shortName = component.Elements().FirstOrDefault(element => element.Name.LocalName == "SHORT-NAME");
                    if (shortName != null)
                    {
                        dd.Create(SoftwareComponentsPath + "/" + shortName.Value).Properties["Uuid"] = (string)component.Attribute("UUID") ?? string.Empty;
                    }
                }
            }
            return 0;
        }

        #endregion
    }
}
