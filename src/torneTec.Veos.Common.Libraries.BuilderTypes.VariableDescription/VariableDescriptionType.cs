namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// The formats of a variable description file.
    /// </summary>
    public enum VariableDescriptionType
    {
        /// <summary>ASAM MCD-2 MC (A2L).</summary>
        AsapMcd2Mc,

        /// <summary>Trace file (TRC).</summary>
        Trace,

        /// <summary>Compiled trace file (TRZ).</summary>
        CompiledTrace,
    }
}
