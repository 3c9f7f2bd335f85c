using System;
using System.Text;
using System.Text.RegularExpressions;

namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the ASAP2 (A2L) text templates: collects the text a template writes. The templates' text was
    /// written with Windows line ends; it is collected with the line ends of the platform the A2L file is written on,
    /// as the text the writer inserts around it.
    /// </summary>
    public abstract class Asap2TemplateBase
    {
        #region Fields

        private static readonly Regex LineEnd = new Regex("\r?\n");

        private readonly StringBuilder generationEnvironment = new StringBuilder();

        #endregion

        #region Properties

        /// <summary>Gets the text written so far.</summary>
        protected StringBuilder GenerationEnvironment
        {
            get { return this.generationEnvironment; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes text.
        /// </summary>
        /// <param name="textToAppend">The text.</param>
        public void Write(string textToAppend)
        {
            if (!string.IsNullOrEmpty(textToAppend))
            {
                this.generationEnvironment.Append(LineEnd.Replace(textToAppend, Environment.NewLine));
            }
        }

        /// <summary>
        /// Writes text and a line end.
        /// </summary>
        /// <param name="textToAppend">The text.</param>
        public void WriteLine(string textToAppend)
        {
            this.Write(textToAppend);
            this.generationEnvironment.Append(Environment.NewLine);
        }

        #endregion
    }
}
