namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// A parameter definition file holds no module of the wanted definition reference.
    /// </summary>
    public class ErrParamDefNotFound : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrParamDefNotFound"/> class.
        /// </summary>
        /// <param name="definitionReference">The definition reference looked for.</param>
        /// <param name="fileName">The parameter definition file.</param>
        public ErrParamDefNotFound(string definitionReference, string fileName) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1024;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
            this.AddParameter(fileName);
        }
    }
}
