using System.Collections.Generic;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Imports software component containers into a container set and TargetLink.
    /// </summary>
    internal partial class SwcContainerImport
    {
        #region Methods

        /// <summary>
        /// Imports AUTOSAR files into a Data Dictionary with TargetLink's AUTOSAR import.
        /// </summary>
        /// <param name="files">The AUTOSAR files.</param>
        /// <param name="targetDd">The DD workspace to import into; the current one if empty.</param>
        /// <returns>True if the import succeeded.</returns>
        private bool performTlAutosarImport(IList<string> files, string targetDd)
        {
            // TargetLink reports success as 0. Any other value counts as a failed import.
            return TargetLink.Application.ImportAutosarFiles(files, targetDd) == 0;
        }

        #endregion
    }
}
