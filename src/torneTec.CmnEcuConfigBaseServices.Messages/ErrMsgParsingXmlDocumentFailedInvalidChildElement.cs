namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// An element of a parameter definition lacks a required child element or it is empty.
    /// </summary>
    public class ErrMsgParsingXmlDocumentFailedInvalidChildElement : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrMsgParsingXmlDocumentFailedInvalidChildElement"/> class.
        /// </summary>
        /// <param name="fileName">The name of the definition file.</param>
        /// <param name="url">The file name as a link.</param>
        /// <param name="childElement">The missing or empty child element.</param>
        /// <param name="xmlElement">The element that lacks it.</param>
        /// <param name="line">The line of that element.</param>
        public ErrMsgParsingXmlDocumentFailedInvalidChildElement(string fileName, string url, string childElement, string xmlElement, string line) : base(Severity.Error)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1021;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(fileName);
            this.AddParameter(url);
            this.AddParameter(childElement);
            this.AddParameter(xmlElement);
            this.AddParameter(line);
        }
    }
}
