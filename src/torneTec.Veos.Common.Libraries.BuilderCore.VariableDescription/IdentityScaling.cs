/*
 * Provides one shared conversion that leaves raw values unchanged, and renders it as an ASAM MCD-2
 * MC COMPU_METHOD block whose identifier is its Name.
 */
using System.Text;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription
{
    /// <summary>
    /// The conversion that leaves the raw value as it is; the conversion of variables without another.
    /// </summary>
    public sealed class IdentityScaling : IScaling
    {
        #region Fields

        /// <summary>
        /// The only instance: the constructor is private, so every caller of Instance gets this
        /// same object.
        /// </summary>
        private static readonly IdentityScaling Identity = new IdentityScaling();

        #endregion

        #region Constructors

        private IdentityScaling()
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets the identity conversion.</summary>
        public static IdentityScaling Instance
        {
            get { return Identity; }
        }

        /// <inheritdoc />
        public string Name
        {
            // The same string is written as the block's identifier by ToAsapMcd2McRawString.
            get { return "CM_Identity"; }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public string ToAsapMcd2McRawString()
        {
            var text = new StringBuilder();
            text.AppendLine("    /begin COMPU_METHOD");
            text.AppendLine("      " + this.Name);
            // The empty quoted line is the description; IDENTICAL marks a conversion that copies
            // the raw value, so no coefficient lines follow.
            text.AppendLine("      \"\"");
            text.AppendLine("      IDENTICAL");
            text.AppendLine("      \"%12.6\"");
            text.AppendLine("      \"\"");
            text.AppendLine("    /end COMPU_METHOD");
            // AppendLine ends every line with a line break, including the one after /end
            // COMPU_METHOD.
            return text.ToString();
        }

        #endregion
    }
}
