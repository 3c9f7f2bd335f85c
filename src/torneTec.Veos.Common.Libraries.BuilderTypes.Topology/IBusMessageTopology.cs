namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A message on a bus.
    /// </summary>
    public interface IBusMessageTopology : ITopologyItem
    {
        /// <summary>Gets or sets the identifier of the message on the bus.</summary>
        uint MessageIdentifier { get; set; }

        /// <summary>Gets or sets the length of the message in bytes.</summary>
        uint MessageLength { get; set; }
    }
}
