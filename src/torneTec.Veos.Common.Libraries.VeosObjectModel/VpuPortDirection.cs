namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The direction of a VPU port. Callers use three spellings, which are aliases of equal value.
    /// </summary>
    public enum VpuPortDirection
    {
        /// <summary>The port receives.</summary>
        In,

        /// <summary>The port sends.</summary>
        Out,

        /// <summary>The port receives and sends.</summary>
        InOut,

        /// <summary>The port receives.</summary>
        Input = In,

        /// <summary>The port sends.</summary>
        Output = Out,

        /// <summary>The port receives and sends.</summary>
        InputOutput = InOut,

        /// <summary>The port is the target of a connection (receives).</summary>
        Target = In,

        /// <summary>The port is the source of a connection (sends).</summary>
        Source = Out,

        /// <summary>The port can be both ends of a connection.</summary>
        Bidirectional = InOut,
    }
}
