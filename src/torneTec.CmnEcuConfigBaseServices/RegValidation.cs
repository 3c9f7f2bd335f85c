namespace torneTec.CmnEcuConfigBaseServices
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Class to validate a name by regular expression.
    /// </summary>
    public class RegValidation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegValidation"/> class.
        /// </summary>
        private RegValidation()
        {
        }

        /// <summary>
        /// Determines whether [is valid identifier name] [the specified value].
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if [is valid identifier name] [the specified value]; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsValidIdentifierName(String value)
        {
            // The name must start with an ASCII letter, followed by up to 127 letters, digits or
            // underscores, giving 1 to 128 characters in all. For example, "Can_1" matches but
            // "1Can" and "_Can" do not. Passing null throws ArgumentNullException.
            return Regex.IsMatch(
                 value,
                 @"^[a-zA-Z][a-zA-Z0-9_]{0,127}$");
        }
    }
}
