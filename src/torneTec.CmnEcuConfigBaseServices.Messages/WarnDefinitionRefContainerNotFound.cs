namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    /// <summary>
    /// An imported container's definition reference matches no container of the module.
    /// </summary>
    public class WarnDefinitionRefContainerNotFound : BaseMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WarnDefinitionRefContainerNotFound"/> class.
        /// </summary>
        /// <param name="definitionReference">The definition reference of the container.</param>
        public WarnDefinitionRefContainerNotFound(string definitionReference) : base(Severity.Warning)
        {
            this.ModuleName = "EcuConfigBaseServices";
            this.MainModuleNumber = 100;
            this.SubModuleNumber = 2042;
            this.MessageCode = 1027;
            DialogFormat = DialogFormat.OK;
            this.AddParameter(definitionReference);
        }
    }
}
