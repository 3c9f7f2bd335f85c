using System.Globalization;
using System.Resources;

namespace torneTec.Veos.Common.Plugins.SabCodeGenerator.Properties
{
    /// <summary>
    /// Strings of the Sab code generator (the comments of <c>Sab_Cfg.h</c>), read from the embedded Resources.resx.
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
                    resourceMan = new ResourceManager("torneTec.Veos.Common.Plugins.SabCodeGenerator.Properties.Resources", typeof(Resources).Assembly);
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
        /// Gets the comment of SAB_AUTOSTART.
        /// </summary>
        internal static string Sab_AutoStart_CodeComment
        {
            get { return ResourceManager.GetString("Sab_AutoStart_CodeComment", resourceCulture); }
        }

        /// <summary>
        /// Gets the comment of SAB_AUTOSTART_FUNCTION.
        /// </summary>
        internal static string Sab_StartupFunction_CodeComment
        {
            get { return ResourceManager.GetString("Sab_StartupFunction_CodeComment", resourceCulture); }
        }

        /// <summary>
        /// Gets the comment of SAB_SHUTDOWN_FUNCTION_AVAILABLE.
        /// </summary>
        internal static string Sab_ShutdownFunctionAvailable_CodeComment
        {
            get { return ResourceManager.GetString("Sab_ShutdownFunctionAvailable_CodeComment", resourceCulture); }
        }

        /// <summary>
        /// Gets the comment of SAB_SHUTDOWN_FUNCTION.
        /// </summary>
        internal static string Sab_ShutdownFunction_CodeComment
        {
            get { return ResourceManager.GetString("Sab_ShutdownFunction_CodeComment", resourceCulture); }
        }

        #endregion
    }
}
