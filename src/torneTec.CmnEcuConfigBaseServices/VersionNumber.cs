namespace torneTec.CmnEcuConfigBaseServices
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Class to manage version numbers and compare them.
    /// </summary>
    public class VersionNumber : IComparable
    {
        /// <summary>
        /// Member variable to store the major version number
        /// </summary>
        private uint majorVersion;

        /// <summary>
        /// Member variable to store the minor version number
        /// </summary>
        private uint minorVersion;

        /// <summary>
        /// Member variable to store the patch version number
        /// </summary>
        private uint patchVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="VersionNumber"/> class.
        /// </summary>
        /// <param name="versionString">The version number to create from.</param>
        public VersionNumber(string versionString)
        {
            var matchVersion = Regex.Match(versionString, @"(?<major>[0-9]+)(\.(?<minor>[0-9]+))?(\.(?<patch>[0-9]+))?$");
            if (matchVersion.Success)
            {
                uint tempVersionPart;
                // Only digits can reach this point, so TryParse fails only when the value exceeds
                // uint.MaxValue. That part then stays 0.
                if (uint.TryParse(matchVersion.Groups["major"].Value, out tempVersionPart))
                {
                    this.majorVersion = tempVersionPart;
                }

                // A missing minor or patch part stays 0, so "1.2" compares equal to "1.2.0".
                if (matchVersion.Groups["minor"].Success)
                {
                    if (uint.TryParse(matchVersion.Groups["minor"].Value, out tempVersionPart))
                    {
                        this.minorVersion = tempVersionPart;
                    }
                }

                if (matchVersion.Groups["patch"].Success)
                {
                    if (uint.TryParse(matchVersion.Groups["patch"].Value, out tempVersionPart))
                    {
                        this.patchVersion = tempVersionPart;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the major version number.
        /// </summary>
        /// <value>
        /// The major version number.
        /// </value>
        public uint MajorVersion
        {
            get
            {
                return this.majorVersion;
            }
        }

        /// <summary>
        /// Gets the minor version number.
        /// </summary>
        /// <value>
        /// The minor version number.
        /// </value>
        public uint MinorVersion
        {
            get
            {
                return this.minorVersion;
            }
        }

        /// <summary>
        /// Gets the patch version number.
        /// </summary>
        /// <value>
        /// The patch version number.
        /// </value>
        public uint PatchVersion
        {
            get
            {
                return this.patchVersion;
            }
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">A <see cref="T:System.Object"/>.
        /// </param>
        /// <returns>
        /// A value that indicates whether the sort order of this instance and 
        /// <paramref name="obj"/> is smaller than, greater than, or equal to 
        /// the sort order of the current instance. The return value has the 
        /// following meanings: -1 This instance precedes <paramref name="obj"/> in the sort order. zero
        /// This instance occurs in the same position in the sort order as <paramref name="obj"/>. 1 This
        /// instance follows <paramref name="obj"/> in the sort order.
        ///  </returns>
        public int CompareTo(object obj)
        {
            // Null sorts before every version, as IComparable requires.
            if (obj == null)
            {
                return 1;
            }

            VersionNumber otherVersion = obj as VersionNumber;
            if (otherVersion == null)
            {
                // Strings are parsed with the constructor's rules, so CompareTo("1.2") works. Any
                // other type throws.
                if (obj is string)
                {
                    otherVersion = new VersionNumber((string)obj);
                }
                else
                {
                    throw new ArgumentException("Argument is not a VersionNumber or a string");
                }
            }

            // Compares major, then minor, then patch, each numerically. So 1.10 sorts after 1.9,
            // and the first differing part decides the result.
            int retValue = this.majorVersion.CompareTo(otherVersion.majorVersion);
            if (retValue != 0)
            {
                return retValue;
            }

            retValue = this.minorVersion.CompareTo(otherVersion.minorVersion);
            if (retValue != 0)
            {
                return retValue;
            }

            return this.patchVersion.CompareTo(otherVersion.patchVersion);
        }
    }
}
