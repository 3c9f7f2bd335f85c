namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// VpuPortVariables is laid out for plain index access, so its order carries meaning.
    /// </summary>
    public interface ITargetBaseVpuPortsConfiguration
    {
        /// <summary>
        /// The number of VPU ports that are defined for this target.
        /// </summary>
        uint NumOfVpuPorts { get; }

        /// <summary>
        /// A list of VPU ports that are defined for this target.
        /// </summary>
        IList<IVpuPort> VpuPorts { get; }

        /// <summary>
        /// A list of styled port variables that is laid out in a way that it can be accessed by just a simple index.
        /// </summary>
        IList<IVpuPortVariable> VpuPortVariables { get; }

        /// <summary>
        /// Some preprocessor definitions, that allow for easier access of the the VPU port variables.
        /// </summary>
        IList<IVpuPortDefine> VpuPortDefines { get; }
    }

    public interface IVpuPort
    {
        string Name { get; }

        Guid Id { get; }

        torneTec.Veos.Common.Libraries.BuilderTypes.Topology.VpuPortTransmissionFunction TransmissionFunction { get; }

        bool CanReceive { get; }

        bool CanSend { get; }

        /// <summary>
        /// Null here matches the optional vector array size in the definition.
        /// </summary>
        uint? ArraySize { get; }

        /// <summary>
        /// As a uint, this cannot hold a negative index or one above uint.MaxValue, both of which
        /// the long port index in the definition can hold.
        /// </summary>
        uint AccessIndex { get; }
        
        double[] InitialValues { get; }

        IVpuPortMetaData MetaData { get; }
    }

    public interface IVpuPortDefine
    {
        string Name { get; }

        string Index { get; }

        bool IsVector { get; }

        bool GenerateGetter { get; }

        bool GenerateSetter { get; }
    }

    public interface IVpuPortMetaData
    {
        string Unit { get; }

        string Description { get; }

        string Origin { get; }
    }

    public interface IVpuPortVariable
    {
        string Name { get; }

        string Define { get; }
    }
}
