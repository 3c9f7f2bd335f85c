using System.IO;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Reads the container export settings of the Data Dictionary.
    /// </summary>
    static class ExportHandler
    {
        #region Constants

        /// <summary>
        /// The DD object that holds the container exchange settings and catalogs.
        /// </summary>
        private const string ContainerExchangePath = "/SubjectArea/ContainerExchange";

        /// <summary>
        /// The extension of a container set file.
        /// </summary>
        private const string ContainerSetExtension = ".cset";

        #endregion

        #region Methods

        /// <summary>
        /// Reads the container set file set in the DD (property ContainerSetFile of /SubjectArea/ContainerExchange).
        /// </summary>
        /// <returns>The path of the container set file, empty if none is set.</returns>
        public static unsafe string ReadContainerSetPath()
        {
            dsddapi.DSCDDBase containerExchange = new dsddapi.DSCDDBase();
            string containerSetPath;
            if (dsddapi.GetObject(ContainerExchangePath, &containerExchange) != dsddapi.DSDD_SUCCESS
                || dsddapi.GetPropertyValue(ref containerExchange, "ContainerSetFile", out containerSetPath) != dsddapi.DSDD_SUCCESS)
            {
                return string.Empty;
            }
            return containerSetPath;
        }

        /// <summary>
        /// Gives the container set file of the DD: beside the DD file, named after it.
        /// </summary>
        /// <returns>The path of the container set file, empty if the DD has no file.</returns>
        public static string ReadDdPath()
        {
            string ddFile = dsddapi.GetDdFileName();
            return string.IsNullOrEmpty(ddFile) ? string.Empty : Path.ChangeExtension(ddFile, ContainerSetExtension);
        }

        #endregion
    }
}
