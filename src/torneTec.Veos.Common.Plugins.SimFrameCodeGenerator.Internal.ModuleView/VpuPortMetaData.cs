using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.ModuleView
{
    /// <summary>
    /// Implementation of <see cref="IVpuPortMetaData"/>.
    /// </summary>
    public class VpuPortMetaData : IVpuPortMetaData
    {
        /// <summary>
        /// Gets the vpu port unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        public string Unit { get; set; }

        /// <summary>
        /// Gets the vpu port description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets the vpu port origin.
        /// </summary>
        /// <value>
        /// The origin.
        /// </value>
        public string Origin { get; set; }
    }
}
