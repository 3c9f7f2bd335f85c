using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    /// <summary>
    /// An I-PDU references no signal or signal group.
    /// </summary>
    public class NoSignalRef : RawBuilderMessage
    {
        #region --constructor--

        /// <summary>
        /// Initializes a new instance of the <see cref="NoSignalRef"/> class.
        /// </summary>
        public NoSignalRef()
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 2;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
        }

        #endregion
    }
}
