namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// An imported parameter value has no VALUE; the parameter keeps its default.
    /// </summary>
    public class WarnImportEmptyParameterValue : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WarnImportEmptyParameterValue"/> class.
        /// </summary>
        /// <param name="definitionReference">The definition reference of the parameter.</param>
        public WarnImportEmptyParameterValue(string definitionReference) : base(Severity.Warning)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1029;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
        }
    }
}
