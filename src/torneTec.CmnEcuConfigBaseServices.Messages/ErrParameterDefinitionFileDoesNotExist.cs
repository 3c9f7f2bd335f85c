namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// The parameter definition file does not exist.
    /// </summary>
    public class ErrParameterDefinitionFileDoesNotExist : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrParameterDefinitionFileDoesNotExist"/> class.
        /// </summary>
        /// <param name="fileName">The path of the missing file.</param>
        public ErrParameterDefinitionFileDoesNotExist(string fileName) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1022;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(fileName);
        }
    }
}
