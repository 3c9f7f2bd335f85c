// Stand-in for SystemDesk's Container Manager API (ContainerApi): the workflow defaults for container categories and
// file MIME types. Written from the calls of TargetLink's container import/export handler (002); it is not
// SystemDesk's code.
using System;
using System.IO;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerWorkflow.V110;

namespace torneTec.SystemDesk.ContainerManager.ContainerApi
{
    /// <summary>
    /// Gives the defaults of the container workflows.
    /// </summary>
    public static class WorkflowManager
    {
        #region Constants

        /// <summary>The MIME type of AUTOSAR XML files.</summary>
        public const string AutosarMimeType = "application/x-autosar+xml";

        #endregion

        #region Methods

        /// <summary>
        /// Gets the category of a container of a workflow: the workflow's name, with ".ECUC" in the ECU
        /// configuration scope.
        /// </summary>
        /// <param name="workflow">The workflow, e.g. "Autosar.TargetLink".</param>
        /// <param name="scope">The scope.</param>
        /// <returns>The category.</returns>
        public static string GetDefaultContainerCategory(string workflow, ScopeEnum scope)
        {
            return scope == ScopeEnum.AUTOSAR_ECUC ? workflow + ".ECUC" : workflow;
        }

        /// <summary>
        /// Gets the MIME type of a file from its extension (the same in every scope).
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="scope">The scope.</param>
        /// <returns>The MIME type.</returns>
        public static string GetDefaultFileMimetype(string fileName, ScopeEnum scope)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".arxml":
                    return AutosarMimeType;
                case ".c":
                    return "text/x-csrc";
                case ".h":
                    return "text/x-chdr";
                case ".a2l":
                    return "application/x-asam-a2l";
                default:
                    return "application/octet-stream";
            }
        }

        #endregion
    }
}
