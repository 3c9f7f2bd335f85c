namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// An imported enumeration value is none of the parameter's literals.
    /// </summary>
    public class ErrSetEnumParameterValue : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrSetEnumParameterValue"/> class.
        /// </summary>
        /// <param name="definitionReference">The definition reference of the parameter.</param>
        /// <param name="value">The imported value.</param>
        public ErrSetEnumParameterValue(string definitionReference, string value) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1028;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
            this.AddParameter(value);
        }
    }
}
