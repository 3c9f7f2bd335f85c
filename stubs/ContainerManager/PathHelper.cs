// Stand-in for SystemDesk's Container Manager API (ContainerApi): where the user's default container set lives.
// Written from the calls of TargetLink's container import/export handler (002); it is not SystemDesk's code.
using System;
using System.IO;

namespace torneTec.SystemDesk.ContainerManager.ContainerApi
{
    /// <summary>
    /// Finds the paths of the Container Manager.
    /// </summary>
    public static class PathHelper
    {
        /// <summary>
        /// Finds the user's default container set file:
        /// <c>&lt;local application data&gt;/torneTec/ContainerManager/Default.cset</c>.
        /// </summary>
        /// <returns>The path of the container set file.</returns>
        public static string FindDefaultContainerSetPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "torneTec", "ContainerManager", "Default.cset");
        }
    }
}
