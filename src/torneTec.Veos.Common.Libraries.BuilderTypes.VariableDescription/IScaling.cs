namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// The conversion of a variable's raw value into its physical value.
    /// </summary>
    public interface IScaling
    {
        /// <summary>Gets the name of the conversion, unique in a variable description.</summary>
        string Name { get; }

        /// <summary>
        /// Writes the conversion as ASAM MCD-2 MC (A2L) text.
        /// </summary>
        /// <returns>The <c>COMPU_METHOD</c> (and its tables).</returns>
        string ToAsapMcd2McRawString();
    }
}
