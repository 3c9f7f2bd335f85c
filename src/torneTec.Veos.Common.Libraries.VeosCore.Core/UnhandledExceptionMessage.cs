using System;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;

namespace torneTec.Veos.Common.Libraries.VeosCore.Core
{
    /// <summary>
    /// The message about an exception that nobody handled.
    /// </summary>
    public class UnhandledExceptionMessage : OffSimRawMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public UnhandledExceptionMessage(Exception exception)
            : base(Severity.InternalError)
        {
            this.DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            this.ModuleName = "VeosCore";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1;
            this.MessageCode = 1;
            this.AddParameter(exception.GetType().Name);
            this.AddParameter(exception.Message);
        }
    }
}
