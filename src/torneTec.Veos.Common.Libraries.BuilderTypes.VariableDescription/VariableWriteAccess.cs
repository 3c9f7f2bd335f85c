namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// How a variable may be accessed by measurement and calibration tools.
    /// </summary>
    public enum VariableWriteAccess
    {
        /// <summary>Not written.</summary>
        None,

        /// <summary>Only read (measured).</summary>
        Read,

        /// <summary>Written by the user.</summary>
        Write,

        /// <summary>Read and written (calibrated).</summary>
        ReadWrite,

        /// <summary>Read and written (calibrated).</summary>
        ReadAndWrite = ReadWrite,

        /// <summary>Only written.</summary>
        WriteOnly,

        /// <summary>Writing is blocked.</summary>
        Blocked,

        /// <summary>Written by an algorithm defined outside the VPU.</summary>
        ViaAlgorithmDefinedExternally,

        /// <summary>Written by an algorithm defined inside the VPU.</summary>
        ViaAlgorithmDefinedInternally,
    }
}
