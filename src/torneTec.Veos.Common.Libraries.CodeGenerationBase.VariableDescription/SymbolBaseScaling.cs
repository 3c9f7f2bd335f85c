using System.Collections.Generic;
using System.Globalization;
using System.Text;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription
{
    /// <summary>
    /// A conversion of raw values into symbols (a verbal table), e.g. 0 = OFF, 1 = ON.
    /// </summary>
    public class SymbolBaseScaling : IScaling
    {
        #region Fields

        private readonly List<KeyValuePair<string, long>> symbols = new List<KeyValuePair<string, long>>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new conversion without symbols.
        /// </summary>
        /// <param name="name">The name of the conversion.</param>
        public SymbolBaseScaling(string name)
        {
            this.Name = name;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public string Name { get; private set; }

        /// <summary>Gets or sets the symbol shown for a value without symbol; none if null.</summary>
        public string DefaultValueName { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a symbol.
        /// </summary>
        /// <param name="name">The symbol.</param>
        /// <param name="value">The raw value it stands for.</param>
        public void AddNewSymbol(string name, long value)
        {
            this.symbols.Add(new KeyValuePair<string, long>(name, value));
        }

        /// <inheritdoc />
        public string ToAsapMcd2McRawString()
        {
            string table = this.Name + "_VTAB";
            var text = new StringBuilder();
            text.AppendLine("    /begin COMPU_METHOD");
            text.AppendLine("      " + this.Name);
            text.AppendLine("      \"\"");
            text.AppendLine("      TAB_VERB");
            text.AppendLine("      \"%12.6\"");
            text.AppendLine("      \"\"");
            text.AppendLine("      COMPU_TAB_REF " + table);
            text.AppendLine("    /end COMPU_METHOD");
            text.AppendLine();
            text.AppendLine("    /begin COMPU_VTAB");
            text.AppendLine("      " + table);
            text.AppendLine("      \"\"");
            text.AppendLine("      TAB_VERB");
            text.AppendLine("      " + this.symbols.Count.ToString(CultureInfo.InvariantCulture));
            foreach (KeyValuePair<string, long> symbol in this.symbols)
            {
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "      {0} \"{1}\"", symbol.Value, symbol.Key));
            }

            if (this.DefaultValueName != null)
            {
                text.AppendLine("      DEFAULT_VALUE \"" + this.DefaultValueName + "\"");
            }

            text.AppendLine("    /end COMPU_VTAB");
            return text.ToString();
        }

        #endregion
    }
}
