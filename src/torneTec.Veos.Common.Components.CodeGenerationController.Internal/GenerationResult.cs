using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Internal
{
    /// <summary>
    /// What a code generation job produced: the code files and the variables of the code.
    /// </summary>
    internal class GenerationResult : IGenerationResult
    {
        #region Fields

        private readonly IAsapMcd2McUpdater asapMcd2McUpdater;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new result.
        /// </summary>
        /// <param name="codeFiles">The generated code files.</param>
        /// <param name="accessibleCodeSymbols">The variables of the code.</param>
        /// <param name="asapMcd2McUpdater">The code generator's contribution to the A2L file; null for none.</param>
        public GenerationResult(ICodeFileCollection codeFiles, IVariableDescription accessibleCodeSymbols, IAsapMcd2McUpdater asapMcd2McUpdater)
        {
            this.CodeFiles = codeFiles;
            this.AccessibleCodeSymbols = accessibleCodeSymbols;
            this.asapMcd2McUpdater = asapMcd2McUpdater;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public ICodeFileCollection CodeFiles { get; private set; }

        /// <summary>
        /// Gets the variable description file the code generator wrote itself; null, as the code generators describe
        /// their variables in <see cref="AccessibleCodeSymbols"/> only.
        /// </summary>
        public IVariableDescriptionFileDescriptor VariableDescriptionFile
        {
            get { return null; }
        }

        /// <inheritdoc />
        public IVariableDescription AccessibleCodeSymbols { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the text the code generator contributes to a part of the VPU's A2L file.
        /// </summary>
        /// <param name="updateType">The part, e.g. <c>IfDataXcp</c>.</param>
        /// <returns>The text; empty if the code generator contributes nothing.</returns>
        public string UpdateResultingVariableDescriptionFile(string updateType)
        {
            return this.asapMcd2McUpdater != null ? this.asapMcd2McUpdater.GetVariableDescriptionUpdate(updateType) : string.Empty;
        }

        #endregion
    }
}
