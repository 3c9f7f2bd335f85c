/*
 * Plain bag of analysis switches and a code coverage output directory; all flags start false and
 * the directory null until set.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    /// <summary>
    /// Combines all code analysis settings. Implements the IAnalysisSettings interface.
    /// </summary>
    internal class CodeAnalysisSettings : IAnalysisSettings
    {
        #region IAnalysisSettings Members

        /// <summary>
        /// Read by BuildCore after a successful build: if any target has it set, the manager enters
        /// the Analyzing state instead of Finished.
        /// </summary>
        public bool EnableCodeSizeAnalysis
        {
            get;
            set;
        }

        public bool EnableCodeCoverageAnalysis
        {
            get;
            set;
        }

        public bool EnableExecutionTimeAnalysis
        {
            get;
            set;
        }

        public bool EnableStackConsumptionAnalysis
        {
            get;
            set;
        }

        public string CodeCoverageOutputDirectory
        {
            get;
            set;
        }

        #endregion
    }
}
