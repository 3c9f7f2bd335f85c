namespace torneTec.Veos.Common.Libraries.BuilderTypes.Build
{
    /// <summary>
    /// The analyses a build of a VPU performs besides compiling it.
    /// </summary>
    public interface IAnalysisSettings
    {
        /// <summary>Gets or sets whether the code size is analysed.</summary>
        bool EnableCodeSizeAnalysis { get; set; }

        /// <summary>Gets or sets whether the code coverage is analysed.</summary>
        bool EnableCodeCoverageAnalysis { get; set; }

        /// <summary>Gets or sets whether the execution time is analysed.</summary>
        bool EnableExecutionTimeAnalysis { get; set; }

        /// <summary>Gets or sets whether the stack consumption is analysed.</summary>
        bool EnableStackConsumptionAnalysis { get; set; }

        /// <summary>Gets or sets the directory of the code coverage results.</summary>
        string CodeCoverageOutputDirectory { get; set; }
    }
}
