using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    /// <summary>
    /// An I-PDU sent periodically has no time period factor.
    /// </summary>
    public class NoTimePeriodFactor : RawBuilderMessage
    {
        #region --constructor--

        /// <summary>
        /// Initializes a new instance of the <see cref="NoTimePeriodFactor"/> class.
        /// </summary>
        /// <param name="ipduName">The name of the I-PDU.</param>
        public NoTimePeriodFactor(string ipduName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 6;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(ipduName);
        }

        #endregion
    }
}
