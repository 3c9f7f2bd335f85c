namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// A name in a parameter definition cannot be made a C identifier.
    /// </summary>
    public class ErrMsgInvalidCIdentifier : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrMsgInvalidCIdentifier"/> class.
        /// </summary>
        /// <param name="identifier">The name that is not a valid identifier.</param>
        public ErrMsgInvalidCIdentifier(string identifier) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1020;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(identifier);
        }
    }
}
