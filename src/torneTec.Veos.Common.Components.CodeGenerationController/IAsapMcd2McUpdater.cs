namespace torneTec.Veos.Common.Components.CodeGenerationController
{
    /// <summary>
    /// A code generator that contributes to the ASAM MCD-2 MC (A2L) file of the VPU, e.g. the XCP interface data.
    /// </summary>
    public interface IAsapMcd2McUpdater
    {
        /// <summary>
        /// Gets the A2L text the code generator contributes to a part of the file.
        /// </summary>
        /// <param name="updateType">The part, e.g. <c>IfDataXcp</c> (a <c>CustomVariableSection</c>).</param>
        /// <returns>The text; empty if the generator contributes nothing to this part.</returns>
        string GetVariableDescriptionUpdate(string updateType);
    }
}
