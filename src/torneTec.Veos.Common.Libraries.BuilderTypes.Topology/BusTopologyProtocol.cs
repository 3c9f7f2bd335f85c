namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// The protocol of a bus or bus connector.
    /// </summary>
    public enum BusTopologyProtocol
    {
        /// <summary>No protocol given.</summary>
        NotSpecified,

        /// <summary>CAN.</summary>
        CAN,

        /// <summary>FlexRay.</summary>
        FlexRay,
    }
}
