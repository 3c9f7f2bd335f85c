namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// The sections of a variable description that others may contribute to.
    /// </summary>
    public enum CustomVariableSection
    {
        /// <summary>The A2ML section.</summary>
        A2Ml,

        /// <summary>The XCP interface data (IF_DATA XCP).</summary>
        IfDataXcp,

        /// <summary>The memory segments of MOD_PAR.</summary>
        MemorySegment,
    }
}
