namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// A reference value could not be exported.
    /// </summary>
    public class ErrExportReferencerValue : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrExportReferencerValue"/> class.
        /// </summary>
        /// <param name="propertyName">The name of the reference parameter.</param>
        /// <param name="errorMessage">The text of the error.</param>
        public ErrExportReferencerValue(string propertyName, string errorMessage) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1026;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(propertyName);
            this.AddParameter(errorMessage);
        }
    }
}
