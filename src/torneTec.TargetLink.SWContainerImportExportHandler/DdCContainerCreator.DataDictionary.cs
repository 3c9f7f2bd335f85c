using System;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Base class for container creation: reads a container catalog of the Data Dictionary.
    /// </summary>
    partial class DdCContainerCreator
    {
        #region Constants

        /// <summary>
        /// The extension of a catalog file.
        /// </summary>
        private const string CatalogFileExtension = ".ctlg";

        #endregion

        #region Methods

        /// <summary>
        /// Creates a container from the DD catalog /SubjectArea/ContainerExchange/&lt;containerName&gt;: one entry
        /// per child of the catalog, read from its properties SubsystemName, FilePath, Category and AblockKind.
        /// A container the DD does not hold gives a warning and no entries.
        /// </summary>
        /// <param name="containerName">Name of the container.</param>
        /// <returns>The container; its catalog file is &lt;containerName&gt;.ctlg.</returns>
        public unsafe DdCContainer createDdContainer(string containerName)
        {
            DdCContainer container = new DdCContainer();
            // The catalog file name is set before the DD lookup, so even a container the DD lacks
            // comes back named, e.g. "Engine" gives "Engine.ctlg".
            container.CatalogFileName = containerName + CatalogFileExtension;

            dsddapi.DSCDDCatalog ddCatalog = new dsddapi.DSCDDCatalog();
            // Any result other than DSDD_SUCCESS counts as a missing container: a warning is
            // queued and the container is returned with no entries instead of throwing.
            if (getDdCatalogForContainer(containerName, &ddCatalog) != dsddapi.DSDD_SUCCESS)
            {
                DdCMessageHandler.Instance.throwContainerDoesNotExistWarning(containerName);
                return container;
            }
            SetUuidAndPath(container, &ddCatalog);

            // Children are fetched by index from 0 to count-1; a count of zero leaves the
            // container empty but still named.
            int count = dsddapi.GetNumberOfChildren(ref ddCatalog.DSCDDBase);
            for (int index = 0; index < count; index++)
            {
                // Each child gets a fresh entry struct, so nothing read for the previous child
                // carries over.
                dsddapi.DSCDDCatalogEntry ddEntry = new dsddapi.DSCDDCatalogEntry();
                dsddapi.GetChild(ref ddCatalog.DSCDDBase, index, &ddEntry.DSCDDBase);

                DdCContainerEntry entry = new DdCContainerEntry();
                // Each of these four reads yields an empty string, never null, when the child
                // lacks the property.
                entry.SubsystemName = readCatalogEntryProperty(CatalogEntryProperty.SUBSYSTEM_NAME, ref ddEntry.DSCDDBase);
                entry.FilePath = readCatalogEntryProperty(CatalogEntryProperty.FILE_PATH, ref ddEntry.DSCDDBase);
                entry.Category = readCatalogEntryProperty(CatalogEntryProperty.CATEGORY, ref ddEntry.DSCDDBase);
                entry.ABlockKind = readCatalogEntryProperty(CatalogEntryProperty.ABLOCK_KIND, ref ddEntry.DSCDDBase);
                // Runs after the four standard properties are set, so it sees and may overwrite
                // them.
                HandleCustomEntryProperties(entry, &ddEntry);
                container.AddContainerEntry(entry);
            }
            return container;
        }

        /// <summary>
        /// Reads a string property of a DD object.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        /// <param name="ddObject">The DD object.</param>
        /// <returns>The value, or null if the object has no such property.</returns>
        protected string readGenericStringProperty(string name, ref dsddapi.DSCDDBase ddObject)
        {
            string value;
            // Only DSDD_SUCCESS yields the value; any other result gives null, which the callers
            // here turn into an empty string.
            return dsddapi.GetPropertyValue(ref ddObject, name, out value) == dsddapi.DSDD_SUCCESS ? value : null;
        }

        /// <summary>
        /// Reads the UUID of a software component of the Data Dictionary.
        /// </summary>
        /// <param name="swcPath">DD path of the software component.</param>
        /// <returns>Its property Uuid, empty if the component or the property does not exist.</returns>
        protected unsafe string getUuidFromSoftwareComponent(string swcPath)
        {
            dsddapi.DSCDDBase softwareComponent = new dsddapi.DSCDDBase();
            // A null or empty path skips the DD lookup altogether and gives an empty UUID.
            if (string.IsNullOrEmpty(swcPath) || dsddapi.GetObject(swcPath, &softwareComponent) != dsddapi.DSDD_SUCCESS)
            {
                return String.Empty;
            }
            return readGenericStringProperty("Uuid", ref softwareComponent) ?? String.Empty;
        }

        /// <summary>
        /// Reads a property of a catalog entry.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="ddCatalogEntry">The catalog entry.</param>
        /// <returns>The value, empty if the entry has no such property.</returns>
        private string readCatalogEntryProperty(CatalogEntryProperty property, ref dsddapi.DSCDDBase ddCatalogEntry)
        {
            string name;
            switch (property)
            {
                case CatalogEntryProperty.SUBSYSTEM_NAME:
                    name = "SubsystemName";
                    break;
                case CatalogEntryProperty.FILE_PATH:
                    name = "FilePath";
                    break;
                case CatalogEntryProperty.CATEGORY:
                    name = "Category";
                    break;
                // Every value other than the three above, not only ABLOCK_KIND, reads AblockKind.
                default:
                    name = "AblockKind";
                    break;
            }
            return readGenericStringProperty(name, ref ddCatalogEntry) ?? String.Empty;
        }

        #endregion
    }
}
