using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// A message identified by its module numbers and message code, with its parameters.
    /// </summary>
    /// <remarks>
    /// The message catalogue that turns a message code into a localized text is not part of this program; the text of
    /// a message is its module, its numbers, its name and its parameters.
    /// </remarks>
    public class OffSimRawMessage : IOffSimRawMessage
    {
        #region Fields

        private readonly List<object> parameters = new List<object>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new message.
        /// </summary>
        /// <param name="severity">The severity of the message.</param>
        public OffSimRawMessage(Severity severity)
        {
            this.Severity = severity;
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the severity.</summary>
        public Severity Severity { get; set; }

        /// <summary>Gets or sets the dialog format.</summary>
        public DialogFormat DialogFormat { get; set; }

        /// <summary>Gets or sets the name of the module that submits the message.</summary>
        public string ModuleName { get; set; }

        /// <summary>Gets or sets the main module number.</summary>
        public int MainModuleNumber { get; set; }

        /// <summary>Gets or sets the sub module number.</summary>
        public int SubModuleNumber { get; set; }

        /// <summary>Gets or sets the message code.</summary>
        public int MessageCode { get; set; }

        /// <summary>Gets the parameters of the message.</summary>
        public IList<object> Parameters
        {
            get { return this.parameters; }
        }

        /// <summary>
        /// Gets the text of the message: "Module (main/sub/code): MessageName: parameter, parameter".
        /// </summary>
        public string MessageText
        {
            get
            {
                string text = string.Format(CultureInfo.InvariantCulture, "{0} ({1}/{2}/{3}): {4}", this.ModuleName, this.MainModuleNumber, this.SubModuleNumber, this.MessageCode, this.GetType().Name);
                if (this.parameters.Count > 0)
                {
                    text += ": " + string.Join(", ", this.parameters.Select(ToText));
                }

                return text;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a parameter to the message.
        /// </summary>
        /// <param name="parameter">A value or an <see cref="IOffSimParameterListItem"/>.</param>
        public void AddParameter(object parameter)
        {
            this.parameters.Add(parameter);
        }

        #endregion

        #region Private Methods

        private static string ToText(object parameter)
        {
            IOffSimParameterListItem item = parameter as IOffSimParameterListItem;
            if (item != null)
            {
                return item.Text;
            }

            return Convert.ToString(parameter, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
