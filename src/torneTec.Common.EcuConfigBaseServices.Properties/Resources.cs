using System.Globalization;
using System.Resources;

namespace torneTec.Common.EcuConfigBaseServices.Properties
{
    /// <summary>
    /// Strings of the ECU configuration services, read from the embedded Resources.resx.
    /// </summary>
    internal class Resources
    {
        #region Fields

        /// <summary>
        /// The resource manager, created on first use.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Culture of the looked-up strings (null: the current UI culture).
        /// </summary>
        private static CultureInfo resourceCulture;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the resource manager of these strings.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("torneTec.Common.EcuConfigBaseServices.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or sets the culture of the looked-up strings.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Gets the text "A container named '{0}' already exists.".
        /// </summary>
        internal static string ErrContainerAlreadyExists
        {
            get { return ResourceManager.GetString("ErrContainerAlreadyExists", resourceCulture); }
        }

        /// <summary>
        /// Gets the text "The name is not a valid identifier...".
        /// </summary>
        internal static string ErrInvalidIdentifier
        {
            get { return ResourceManager.GetString("ErrInvalidIdentifier", resourceCulture); }
        }

        /// <summary>
        /// Gets the text "The parameter definition file does not exist:".
        /// </summary>
        internal static string ErrParameterDefinitionFileDoesNotExist
        {
            get { return ResourceManager.GetString("ErrParameterDefinitionFileDoesNotExist", resourceCulture); }
        }

        #endregion
    }
}
