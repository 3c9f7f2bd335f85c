using System.Globalization;
using System.Text;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription
{
    /// <summary>
    /// A linear conversion: physical value = <see cref="Factor"/> * raw value + <see cref="OffSet"/>.
    /// </summary>
    public class LinearScaling : IScaling
    {
        #region Constructors

        /// <summary>
        /// Initializes a new identity conversion (factor 1, offset 0).
        /// </summary>
        /// <param name="name">The name of the conversion.</param>
        public LinearScaling(string name)
        {
            this.Name = name;
            this.Factor = 1;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public string Name { get; private set; }

        /// <summary>Gets or sets the factor.</summary>
        public double Factor { get; set; }

        /// <summary>Gets or sets the offset.</summary>
        public double OffSet { get; set; }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public string ToAsapMcd2McRawString()
        {
            var text = new StringBuilder();
            text.AppendLine("    /begin COMPU_METHOD");
            text.AppendLine("      " + this.Name);
            text.AppendLine("      \"\"");
            text.AppendLine("      LINEAR");
            text.AppendLine("      \"%12.6\"");
            text.AppendLine("      \"\"");
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "      COEFFS_LINEAR {0:R} {1:R}", this.Factor, this.OffSet));
            text.AppendLine("    /end COMPU_METHOD");
            return text.ToString();
        }

        #endregion
    }
}
