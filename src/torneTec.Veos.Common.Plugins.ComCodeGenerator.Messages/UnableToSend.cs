using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    /// <summary>
    /// An I-PDU with pending signals is sent neither periodically nor directly, so it is never sent.
    /// </summary>
    public class UnableToSend : RawBuilderMessage
    {
        #region --constructor--

        /// <summary>
        /// Initializes a new instance of the <see cref="UnableToSend"/> class.
        /// </summary>
        /// <param name="ipduName">The name of the I-PDU.</param>
        public UnableToSend(string ipduName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 20;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(ipduName);
        }

        #endregion
    }
}
