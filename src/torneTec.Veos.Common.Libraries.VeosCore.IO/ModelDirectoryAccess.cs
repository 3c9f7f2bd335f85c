namespace torneTec.Veos.Common.Libraries.VeosCore.IO
{
    /// <summary>
    /// Access to the directory of a model (VPU) in its module directory, "&lt;module dir&gt;/&lt;model name&gt;"; it holds
    /// one build directory per configuration of the Target Simulation Module.
    /// </summary>
    public class ModelDirectoryAccess : DirectoryAccess
    {
        /// <summary>
        /// Creates the access.
        /// </summary>
        /// <param name="moduleDirectory">The module directory the model is built in.</param>
        /// <param name="modelName">The name of the model.</param>
        public ModelDirectoryAccess(string moduleDirectory, string modelName)
            : base(modelName, new DirectoryAccess(moduleDirectory, null))
        {
        }

        /// <summary>
        /// Gets the directory the model is built in with a configuration, "&lt;model dir&gt;/&lt;board&gt;_&lt;compiler&gt;".
        /// </summary>
        /// <param name="tsmConfiguration">The configuration.</param>
        /// <returns>The build directory.</returns>
        public DirectoryAccess GetModelBuildDirectory(ITsmConfiguration tsmConfiguration)
        {
            return new DirectoryAccess(tsmConfiguration.Name, this);
        }
    }
}
