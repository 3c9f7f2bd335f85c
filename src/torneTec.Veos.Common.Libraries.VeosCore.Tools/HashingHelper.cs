using System;
using System.IO;
using System.Security.Cryptography;

namespace torneTec.Veos.Common.Libraries.VeosCore.Tools
{
    /// <summary>
    /// Creates the hashes that identify the content of files.
    /// </summary>
    public static class HashingHelper
    {
        /// <summary>
        /// Creates the SHA1 hash of a file's content.
        /// </summary>
        /// <param name="fileName">The path of the file.</param>
        /// <returns>The hash as hexadecimal digits.</returns>
        public static string CreateHashForFileReference(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            using (var sha1 = SHA1.Create())
            {
                return BitConverter.ToString(sha1.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }
    }
}
