namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// An unexpected error stopped the wrapper generator.
    /// </summary>
    public class ErrMsgInternalError : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrMsgInternalError"/> class.
        /// </summary>
        /// <param name="message">The text of the unexpected exception.</param>
        public ErrMsgInternalError(string message) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1019;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(message);
        }
    }
}
