using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;

namespace torneTec.Veos.Common.Plugins.SmartFeatureManagerCodeGenerator.Internal.CompileUnits
{
    /// <summary>
    /// Builds the SmartFeatureManagers_Cfg header, which exposes each Smart Feature Manager setting
    /// as a preprocessor define.
    /// </summary>
    internal class FeatureManagersRPConfig : torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration.GeneratedHeaderFile
    {
        #region Members

        /// <summary>
        /// The feature managers view instance
        /// </summary>
        private readonly ISmartFeatureManagers managers;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureManagersRPConfig"/> class.
        /// </summary>
        /// <param name="generator">The generator.</param>
        /// <param name="managers">The feature managers view instance.</param>
        public FeatureManagersRPConfig(torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration.ICodeGenerator generator, ISmartFeatureManagers managers)
            : base(@"SmartFeatureManagers_Cfg", generator)
        {
            // Flags are read from this view only when the file is saved, so any change made
            // through the view's setters before then shows up in the header.
            this.managers = managers;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Prepares the code that has to be inserted just before the file is injected to codeFiles collection.
        /// </summary>
        /// <remarks>
        /// This method is called automatically before injecting the file <see cref="P:torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration.GeneratedCodeFile.GeneratedCodeFile">GeneratedCodeFile</see> in collection <see cref="P:torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration.FrameCodeGenerator.Save(torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration.IGeneratedCodeFile)">Save()</see>.
        /// </remarks>
        protected override void OnFileSaving()
        {
            // Each service always gets its define, with the value STD_ON when it is enabled and
            // STD_OFF otherwise. For example, real-time testing off gives DS_RTT_AVAILABLE as
            // STD_OFF.
            CCodeDefineStatement dsFlagDef = new CCodeDefineStatement("DS_RTT_AVAILABLE");
            dsFlagDef.Expression = new CCodePrimitiveExpression(this.managers.DsRttAvailable ? "STD_ON" : "STD_OFF");
            CCodeDefineStatement dsFlagDef2 = new CCodeDefineStatement("DS_MD_AVAILABLE");
            dsFlagDef2.Expression = new CCodePrimitiveExpression(this.managers.DsMdAvailable ? "STD_ON" : "STD_OFF");
            CCodeDefineStatement dsFlagDef3 = new CCodeDefineStatement("DS_DAQ_AVAILABLE");
            dsFlagDef3.Expression = new CCodePrimitiveExpression(this.managers.DsDaqAvailable ? "STD_ON" : "STD_OFF");
            // The header lists the defines in the order they are added here: RTT, MD, then DAQ.
            this.GeneratedCodeFile.Defines.Add(dsFlagDef);
            this.GeneratedCodeFile.Defines.Add(dsFlagDef2);
            this.GeneratedCodeFile.Defines.Add(dsFlagDef3);
        }
        #endregion
    }
}
