namespace torneTec.Veos.Common.Libraries.VeosCore.IO
{
    /// <summary>
    /// Access to the root directory of the Target Simulation Module.
    /// </summary>
    public class TargetModulesDirectoryAccess : DirectoryAccess
    {
        #region Constructors

        private TargetModulesDirectoryAccess(string path)
            : base(path, null)
        {
            this.SimFiles = new SimFilesDirectoryAccess(this);
        }

        #endregion

        #region Properties

        /// <summary>Gets the directory "SimFiles" that holds one directory per configuration.</summary>
        public SimFilesDirectoryAccess SimFiles { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the access to the Target Simulation Module in a directory.
        /// </summary>
        /// <param name="path">The root directory of the Target Simulation Module.</param>
        /// <returns>The access.</returns>
        public static TargetModulesDirectoryAccess GetInstance(string path)
        {
            return new TargetModulesDirectoryAccess(path);
        }

        #endregion
    }
}
