/*
 * Plain data holders filled by the port configuration: VpuPort describes one port, VpuPortDefine
 * one named index entry, and VpuPortVariable ties a vector port's name to its define. Setters are
 * internal, so only code in this assembly assigns values.
 */
using System;

using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.ModuleView
{
    internal class VpuPort : IVpuPort
    {
        public string Name { get; internal set; }

        public Guid Id { get; internal set; }

        public VpuPortTransmissionFunction TransmissionFunction { get; internal set; }

        public bool CanReceive { get; internal set; }

        public bool CanSend { get; internal set; }

        public uint? ArraySize { get; internal set; }

        public uint AccessIndex { get; internal set; }

        public double[] InitialValues { get; internal set; }

        public IVpuPortMetaData MetaData { get; internal set; }
    }

    internal class VpuPortDefine : IVpuPortDefine
    {
        public string Name { get; internal set; }

        /// <summary>
        /// Holds either a single access index such as 5, or for a whole vector a brace pair of
        /// start index and size such as {3, 2}.
        /// </summary>
        public string Index { get; internal set; }

        public bool IsVector { get; internal set; }

        public bool GenerateGetter { get; internal set; }

        public bool GenerateSetter { get; internal set; }
    }

    internal class VpuPortVariable : IVpuPortVariable
    {
        public string Name { get; internal set; }

        public string Define { get; internal set; }
    }
}
