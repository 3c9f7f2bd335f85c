/*
 * Copies the general SimFrame module settings into a flat read-only object: service switches, two
 * buffer sizes and the availability flags of the basic software parts. Every value is read once in
 * the constructor, so later changes to the module configuration do not show here.
 * BusInterfaceMessageSize alone keeps a public setter.
 */
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.ModuleView
{
    internal class TargetBaseConfiguration : ITargetBaseConfiguration
    {
        public TargetBaseConfiguration(IDsSimFrameGeneral moduleConfig)
        {
            DebugServiceEnabled = moduleConfig.DsSimFrameDebugServiceEnabled;

            MessageServiceEnabled = moduleConfig.DsSimFrameMessageServiceEnabled;

            // The value is narrowed to ushort by a plain cast; in an unchecked context only its
            // low 16 bits are kept.
            MessageBufferSize = (ushort)moduleConfig.DsSimFrameMessageBufferSize;

            long? messageBufferSize = moduleConfig.DsSimFramePduBufferSize;

            // The PDU buffer size is optional; when it is unset, the bus interface message size
            // falls back to 0.
            if (messageBufferSize != null)
            {
                BusInterfaceMessageSize = (ushort)moduleConfig.DsSimFramePduBufferSize.Value;
            }
            else 
            {
                BusInterfaceMessageSize = 0;
            }
            #region Basic Software
            
            CanIfAvailable = moduleConfig.DsSimFrameBasicSoftwareConfiguration.DsSimFrameCanIfAvailable;

            // BusIfAvailable takes its value from DsSimFrameIdBusIfAvailable; the other flags map
            // by matching names.
            BusIfAvailable = moduleConfig.DsSimFrameBasicSoftwareConfiguration.DsSimFrameIdBusIfAvailable;

            DapAvailable = moduleConfig.DsSimFrameBasicSoftwareConfiguration.DsSimFrameDapAvailable;

            OsAvailable = moduleConfig.DsSimFrameBasicSoftwareConfiguration.DsSimFrameOsAvailable;

            SFMCAvailable = moduleConfig.DsSimFrameBasicSoftwareConfiguration.DsSimFrameSFMCAvailable;

            SabAvailable = moduleConfig.DsSimFrameBasicSoftwareConfiguration.DsSimFrameSabAvailable;

            XcpAvailable = moduleConfig.DsSimFrameBasicSoftwareConfiguration.DsSimFrameXcpAvailable;

            #endregion
        }

        #region ITargetBaseConfiguration Members

        public bool DebugServiceEnabled { get; private set; }

        public bool MessageServiceEnabled { get; private set; }

        public ushort MessageBufferSize { get; private set; }

        public bool CanIfAvailable { get; private set; }

        public bool BusIfAvailable { get; private set; }

        public bool DapAvailable { get; private set; }

        public bool OsAvailable { get; private set; }

        public bool SFMCAvailable { get; private set; }

        public bool SabAvailable { get; private set; }

        public bool XcpAvailable { get; private set; }

        public ushort BusInterfaceMessageSize { get; set; }

        #endregion
    }
}
