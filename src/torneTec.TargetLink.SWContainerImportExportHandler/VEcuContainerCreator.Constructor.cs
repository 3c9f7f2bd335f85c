namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Class for vECU container creation.
    /// </summary>
    partial class VEcuContainerCreator
    {
        #region Constructor

        /// <summary>
        /// Creates the creator for containers of the given V-ECU.
        /// </summary>
        /// <param name="uuid">The UUID of the V-ECU; it becomes the UUID of each container.</param>
        public VEcuContainerCreator(string uuid)
        {
            // Every container made by this creator gets this same UUID.
            m_UUID = uuid;
        }

        #endregion
    }
}
