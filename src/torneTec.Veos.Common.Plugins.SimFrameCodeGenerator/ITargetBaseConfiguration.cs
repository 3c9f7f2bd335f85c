/*
 * Read-only target settings: service switches, buffer sizes and which basic software parts are
 * available; the generator copies several of them into the VPU topology.
 */
namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator
{
    public interface ITargetBaseConfiguration
    {
        bool DebugServiceEnabled { get; }

        bool MessageServiceEnabled { get; }

        ushort MessageBufferSize { get; }

        bool CanIfAvailable { get; }

        bool BusIfAvailable { get; }

        bool DapAvailable { get; }

        bool OsAvailable { get; }

        bool SFMCAvailable { get; }

        bool SabAvailable { get; }

        bool XcpAvailable { get; }

        ushort BusInterfaceMessageSize { get; }
    }
}
