using System.Collections.Generic;

namespace torneTec.Veos.Common.Components.SystemBuilder
{
    /// <summary>
    /// The additions to a VPU's makefile.
    /// </summary>
    public class MakePackage
    {
        /// <summary>
        /// Creates the package.
        /// </summary>
        public MakePackage()
        {
            this.CustomMakeFileOptions = new List<string>();
        }

        /// <summary>Gets the lines added to the VPU's makefile.</summary>
        public IList<string> CustomMakeFileOptions { get; private set; }
    }
}
