using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// Conversions of paths.
    /// </summary>
    public static class PathExtensions
    {
        #region Public Methods

        /// <summary>
        /// Gets the short (8.3) form of a path on Windows, which holds no blanks. Other systems know no short forms: there
        /// the path is returned as it is.
        /// </summary>
        /// <param name="path">The path of an existing file or directory.</param>
        /// <param name="ignoreErrors">Whether a path that cannot be shortened is returned as it is instead of throwing.</param>
        /// <returns>The short form of the path.</returns>
        /// <exception cref="Win32Exception">The path cannot be shortened and <paramref name="ignoreErrors"/> is false.</exception>
        public static string ToShortPathName(this string path, bool ignoreErrors)
        {
            if (Path.DirectorySeparatorChar != '\\' || string.IsNullOrEmpty(path))
            {
                return path;
            }

            var shortPath = new StringBuilder(1024);
            if (GetShortPathName(path, shortPath, shortPath.Capacity) == 0)
            {
                if (ignoreErrors)
                {
                    return path;
                }

                throw new Win32Exception(Marshal.GetLastWin32Error(), path);
            }

            return shortPath.ToString();
        }

        /// <summary>
        /// Gets the path of a file or directory relative to a directory: "./sub/dir" below it, "../other" beside it.
        /// </summary>
        /// <param name="basePath">The directory the result is relative to.</param>
        /// <param name="path">The file or directory.</param>
        /// <returns>The relative path; the full path if both lie on different drives.</returns>
        public static string GetRelativePath(this string basePath, string path)
        {
            char separator = Path.DirectorySeparatorChar;
            StringComparison comparison = separator == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            string[] baseParts = Path.GetFullPath(basePath).TrimEnd(separator).Split(separator);
            string[] parts = Path.GetFullPath(path).TrimEnd(separator).Split(separator);

            int common = 0;
            while (common < baseParts.Length && common < parts.Length && string.Equals(baseParts[common], parts[common], comparison))
            {
                common++;
            }

            if (common == 0)
            {
                return Path.GetFullPath(path);
            }

            var relative = baseParts.Skip(common).Select(part => "..").Concat(parts.Skip(common)).ToList();
            if (common == baseParts.Length)
            {
                relative.Insert(0, ".");
            }

            return string.Join(separator.ToString(), relative);
        }

        #endregion

        #region Private Methods

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetShortPathName(string longPath, StringBuilder shortPath, int bufferSize);

        #endregion
    }
}
