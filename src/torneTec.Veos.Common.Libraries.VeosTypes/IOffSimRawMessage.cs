using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A message of the application, identified by its module numbers and its message code.
    /// </summary>
    public interface IOffSimRawMessage
    {
        /// <summary>Gets the severity.</summary>
        Severity Severity { get; }

        /// <summary>Gets the dialog format.</summary>
        DialogFormat DialogFormat { get; }

        /// <summary>Gets the name of the module that submits the message.</summary>
        string ModuleName { get; }

        /// <summary>Gets the main module number.</summary>
        int MainModuleNumber { get; }

        /// <summary>Gets the sub module number.</summary>
        int SubModuleNumber { get; }

        /// <summary>Gets the message code.</summary>
        int MessageCode { get; }

        /// <summary>Gets the parameters of the message.</summary>
        IList<object> Parameters { get; }

        /// <summary>Gets the text of the message.</summary>
        string MessageText { get; }
    }
}
