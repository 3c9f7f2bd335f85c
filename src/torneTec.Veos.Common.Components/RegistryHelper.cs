using System.IO;
using Microsoft.Win32;
using torneTec.Veos.Common.Components.BuildManager.Messages;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// Reads the Windows registry for the build.
    /// </summary>
    internal static class RegistryHelper
    {
        private const string WindowsSdkKey = @"SOFTWARE\Microsoft\Microsoft SDKs\Windows";
        private const string InstallationFolderValue = "CurrentInstallFolder";

        /// <summary>
        /// Searches the registry for the installation directory of the current Windows SDK, which a build with the
        /// Microsoft compiler needs.
        /// </summary>
        /// <returns>The installation directory, or an empty string if there is none.</returns>
        public static string SearchRegistryForWindowsSdk()
        {
            string installationDirectory = null;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(WindowsSdkKey))
            {
                if (key != null)
                {
                    installationDirectory = key.GetValue(InstallationFolderValue) as string;
                }
            }

            if (string.IsNullOrEmpty(installationDirectory))
            {
                new WindowsSdkNotFoundMessage().Submit();
                return string.Empty;
            }

            if (!Directory.Exists(installationDirectory))
            {
                new WindowsSdkDirectoryNotFoundMessage(installationDirectory).Submit();
                return string.Empty;
            }

            return installationDirectory;
        }
    }
}
