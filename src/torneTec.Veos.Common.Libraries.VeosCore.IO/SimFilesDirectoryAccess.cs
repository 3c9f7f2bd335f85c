namespace torneTec.Veos.Common.Libraries.VeosCore.IO
{
    /// <summary>
    /// Access to the directory "SimFiles" of the Target Simulation Module: one directory per configuration, named
    /// "&lt;board&gt;_&lt;compiler&gt;".
    /// </summary>
    public class SimFilesDirectoryAccess : DirectoryAccess
    {
        private const string DirectoryName = "SimFiles";

        /// <summary>
        /// Creates the access.
        /// </summary>
        /// <param name="parent">The root directory of the Target Simulation Module.</param>
        public SimFilesDirectoryAccess(TargetModulesDirectoryAccess parent)
            : base(DirectoryName, parent)
        {
        }

        /// <summary>
        /// Gets the directory of a configuration: its makefile, headers and settings.
        /// </summary>
        /// <param name="tsmConfiguration">The configuration.</param>
        /// <returns>The directory.</returns>
        public TsmSpecificDirectoryAccess GetTsmSimFilesSpecificDirectory(ITsmConfiguration tsmConfiguration)
        {
            return new TsmSpecificDirectoryAccess(tsmConfiguration.Name, this);
        }
    }
}
