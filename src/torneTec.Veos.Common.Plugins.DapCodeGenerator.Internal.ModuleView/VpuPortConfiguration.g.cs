using System;
using System.Linq;
using torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition;
using IDsSimFramePortDeclaration = torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition.IDsSimFramePortDeclaration;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.ModuleView
{
    internal class VpuPortConfiguration : IVpuPortConfiguration
    {
        /// <inheritdoc />
        public string Name { get; private set; }

        /// <inheritdoc />
        public uint? ArraySize { get; private set; }

        public VpuPortConfiguration(IDsSimFramePortDeclaration portDeclaration)
        {
            if (portDeclaration == null) throw new ArgumentNullException(nameof(portDeclaration));

            Name = portDeclaration.GetName();

            switch (portDeclaration.DsSimFramePortTypeSettings.ChoiceDsSimFramePortTypeSettings)
            {
                case EnumDsSimFramePortTypeSettings.DsSimFramePortTypeScalar:
                {
                    ArraySize = null;
                    break;
                }
                default:
                {
                    var dsSimFramePortTypeVector = portDeclaration.DsSimFramePortTypeSettings.DsSimFramePortTypeVector.FirstOrDefault();

                    if (dsSimFramePortTypeVector == null) throw new ArgumentException("Vectorial VPU port must have a an array size defined.");

                    ArraySize = Convert.ToUInt32(dsSimFramePortTypeVector.DsSimFramePortTypeVectorArraySize);

                    break;
                }
            }
        }
    }
}
