namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// A parameter value could not be exported.
    /// </summary>
    public class ErrExportParameterValue : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrExportParameterValue"/> class.
        /// </summary>
        /// <param name="definitionReference">The definition reference of the parameter.</param>
        /// <param name="errorMessage">The text of the error.</param>
        public ErrExportParameterValue(string definitionReference, string errorMessage) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1025;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
            this.AddParameter(errorMessage);
        }
    }
}
