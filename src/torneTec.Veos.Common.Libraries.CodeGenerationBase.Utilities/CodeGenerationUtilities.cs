using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities
{
    /// <summary>
    /// Checks of names used in generated C code.
    /// </summary>
    public static class CodeGenerationUtilities
    {
        #region Fields

        private static readonly Regex IdentifierPattern = new Regex("^[A-Za-z_][A-Za-z0-9_]*$", RegexOptions.CultureInvariant);

        private static readonly HashSet<string> Keywords = new HashSet<string>
        {
            "auto", "break", "case", "char", "const", "continue", "default", "do", "double", "else", "enum", "extern",
            "float", "for", "goto", "if", "inline", "int", "long", "register", "restrict", "return", "short", "signed",
            "sizeof", "static", "struct", "switch", "typedef", "union", "unsigned", "void", "volatile", "while",
        };

        #endregion

        #region Public Methods

        /// <summary>
        /// Tells whether a text can name a C function or variable: an identifier that is no C keyword.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>Whether it is a usable C identifier.</returns>
        public static bool IsCIdentifier(string text)
        {
            return IsStringCIdentifier(text) && !Keywords.Contains(text);
        }

        /// <summary>
        /// Tells whether a text has the form of a C identifier: a letter or '_', followed by letters, digits or '_'.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>Whether it has the form of a C identifier.</returns>
        public static bool IsStringCIdentifier(string text)
        {
            return text != null && IdentifierPattern.IsMatch(text);
        }

        #endregion
    }
}
