namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The protocol of a bus or bus controller.
    /// </summary>
    public enum BusProtocolType
    {
        /// <summary>Controller Area Network.</summary>
        CAN,

        /// <summary>Controller Area Network (other spelling).</summary>
        Can = CAN,

        /// <summary>FlexRay, simulated by an idealized bus controller.</summary>
        FlexRay,
    }
}
