using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception
{
    /// <summary>
    /// A code generator met an exception it did not expect. Parameters: the exception type, its message.
    /// </summary>
    internal class UnhandledCodeGenerationExceptionMessage : RawBuilderMessage
    {
        #region Constructors

        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public UnhandledCodeGenerationExceptionMessage(System.Exception exception)
            : base(Severity.InternalError)
        {
            this.DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1310;
            this.ModuleName = "CodeGenerationBase";
            this.MessageCode = 1;
            this.AddParameter(exception.GetType().Name);
            this.AddParameter(exception.Message);
        }

        #endregion
    }
}
