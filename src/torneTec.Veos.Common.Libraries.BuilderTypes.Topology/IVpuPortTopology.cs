namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A port of a VPU, through which it exchanges signal values with the simulation system.
    /// </summary>
    public interface IVpuPortTopology : ITopologyItem
    {
        /// <summary>Gets or sets what the port transmits.</summary>
        VpuPortTransmissionFunction TransmissionFunction { get; set; }

        /// <summary>Gets or sets whether the VPU receives values through the port.</summary>
        bool CanReceive { get; set; }

        /// <summary>Gets or sets whether the VPU sends values through the port.</summary>
        bool CanSend { get; set; }

        /// <summary>Gets or sets the index of the port in the VPU's port table.</summary>
        uint InternalAccessIndex { get; set; }

        /// <summary>Gets or sets whether the port carries a scalar.</summary>
        bool HasScalarDataType { get; set; }

        /// <summary>Gets or sets the number of elements of a vector port; 0 for a scalar.</summary>
        uint ArraySize { get; set; }

        /// <summary>Gets or sets the initial values of the elements.</summary>
        double[] InitialValue { get; set; }

        /// <summary>Gets or sets the description of the port.</summary>
        string Description { get; set; }

        /// <summary>Gets or sets where the port's signal comes from.</summary>
        string Origin { get; set; }

        /// <summary>Gets or sets the unit of the port's signal.</summary>
        string Unit { get; set; }
    }
}
