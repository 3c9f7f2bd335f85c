namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// A parameter definition stream holds no module of the wanted definition reference.
    /// </summary>
    public class ErrParamDefNotFoundInStream : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrParamDefNotFoundInStream"/> class.
        /// </summary>
        /// <param name="definitionReference">The definition reference looked for.</param>
        public ErrParamDefNotFoundInStream(string definitionReference) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1023;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
        }
    }
}
