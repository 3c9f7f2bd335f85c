using System;
using torneTec.Veos.Common.Plugins.XcpCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    /// <summary>
    /// The view of an XCP event channel of the DsXCP module (a DsXcpEventChannel container).
    /// </summary>
    public class XcpEventChannel : IXcpEventChannel
    {
        #region Fields

        /// <summary>The longest name of an event in an A2L file.</summary>
        private const int Asap2NameLength = 100;

        /// <summary>The longest short name of an event in an A2L file.</summary>
        private const int Asap2ShortNameLength = 8;

        private readonly IDsXcpEventChannel channel;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the view of an event channel.
        /// </summary>
        /// <param name="channel">The event channel container of the DsXCP module.</param>
        public XcpEventChannel(IDsXcpEventChannel channel)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            this.channel = channel;
        }

        #endregion

        #region Properties

        /// <summary>Gets the maximum number of DAQ lists of the event channel.</summary>
        public byte MaxDaq
        {
            get { return checked((byte)this.channel.DsXCPEventChannelMaxDaq); }
        }

        /// <summary>Gets the cycle of the event channel in <see cref="TimeUnit"/>s.</summary>
        public byte TimeCycle
        {
            get { return checked((byte)this.channel.DsXCPEventChannelTimeCycle); }
        }

        /// <summary>Gets the unit of the cycle (the DsXCP literals are in the order of the XCP units).</summary>
        public XcpTimestampUnit TimeUnit
        {
            get { return (XcpTimestampUnit)(int)this.channel.DsXCPTimeStampUnit; }
        }

        /// <summary>Gets the priority of the event channel.</summary>
        public byte Priority
        {
            get { return checked((byte)this.channel.DsXCPEventChannelPriority); }
        }

        /// <summary>Gets the name of the event channel: the name of its OS task, else the name of its container.</summary>
        public string Name
        {
            get
            {
                string taskName = this.channel.DsXCPEventChannelOsTaskName;
                return string.IsNullOrEmpty(taskName) ? this.channel.GetName() : taskName;
            }
        }

        /// <summary>Gets the number of the event channel.</summary>
        public ushort Number
        {
            get { return checked((ushort)this.channel.DsXCPEventChannelNumber); }
        }

        /// <summary>Gets the name of the event in the A2L file: the name, cut to 100 characters.</summary>
        public string Asap2Name
        {
            get { return Cut(this.Name, Asap2NameLength); }
        }

        /// <summary>Gets the short name of the event in the A2L file: the name, cut to 8 characters.</summary>
        public string Asap2ShortName
        {
            get { return Cut(this.Name, Asap2ShortNameLength); }
        }

        #endregion

        #region Private Methods

        private static string Cut(string text, int length)
        {
            return text.Length > length ? text.Substring(0, length) : text;
        }

        #endregion
    }
}
