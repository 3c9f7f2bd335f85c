namespace torneTec.Veos.Common.Libraries.VeosCore.IO
{
    /// <summary>
    /// Access to the directory of one configuration of the Target Simulation Module.
    /// </summary>
    public class TsmSpecificDirectoryAccess : DirectoryAccess
    {
        /// <summary>
        /// Creates the access.
        /// </summary>
        /// <param name="name">The name of the configuration, "&lt;board&gt;_&lt;compiler&gt;".</param>
        /// <param name="parent">The directory "SimFiles".</param>
        public TsmSpecificDirectoryAccess(string name, SimFilesDirectoryAccess parent)
            : base(name, parent)
        {
        }
    }
}
