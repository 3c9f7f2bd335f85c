using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Internal;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;

namespace torneTec.Veos.Common.Plugins.SabCodeGenerator
{
    /// <summary>
    /// This <code>SabCodeGenerator</code> is a implementation of FrameCodeGeneratorBase
    /// particularly for the simulator backplane code generation of Sab_Cfg.h.
    /// </summary>
    [CodeGenerationProvider(typeof(ISab), @"SimulatorAbstraction")]
    public class SabCodeGenerator : FrameCodeGeneratorBase<ISimulatorAbstraction>
    {
        #region Constants
        /// <summary>
        /// Constant for <code>SabCodeGenerator</code> main module number.
        /// </summary>
        internal const int SabCodeGeneratorMainModuleNumber = 99 ; 

        /// <summary>
        /// Constant for <code>SabCodeGenerator</code> sub module number.
        /// </summary>
        internal const int SabCodeGeneratorSubModuleNumber = 1450;

        /// <summary>
        ///  Constant for <code>SabCodeGenerator</code> module name.
        /// </summary>
        internal const string SabCodeGeneratorModuleName =  "SabCodeGenerator"; 

        /// <summary>
        /// Constant for SimulatorAbstraction class.
        /// </summary>
        private const string SabImplementationName = @"SimulatorAbstraction";
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor method for <code>SabCodeGenerator</code>.
        /// To store an instance of <code>SabCodeGenerator</code>.
        /// </summary>
        public SabCodeGenerator()
        {}

        #endregion

        #region Methods

        #region FrameCodeGeneratorBase
        /// <summary>
        /// Creates and returns a new instance of <see cref="ISimulatorAbstraction"/>
        /// that relies on the data in this code generator's registry.
        /// </summary>
        /// <returns>
        /// <see cref="ISimulatorAbstraction"></see>.
        /// </returns>
        protected override ISimulatorAbstraction CreateModuleViewInternal()
#endregion
        {
            try
            {
                // A null result makes CreateNew throw ArgumentNullException, which the catch below
                // turns into a ModuleViewCreationErrorMessage.
                var config = Configuration
                    .GetModuleConfigurationByDefinitionReference<global::torneTec.Veos.Common.Plugins.SabCodeGenerator.Definition.ISab>(Properties.ModuleConfigurationDefinitionReference, false);

                return SimulatorAbstraction.CreateNew(config);
            }
            catch (System.Exception ex)
            {
                // If ManageUnhandledException returns, the method falls through to return null, so
                // ModuleView can be null afterwards.
                new ModuleViewCreationErrorMessage().Submit();
                Libraries.CodeGenerationBase.Exception.CodeGenerationExceptionHandler.ManageUnhandledException(ex);
            }

            // Reached only after an exception was handled.
            return null;
        }

        #region FrameCodeGeneratorBase
        /// <summary>
        /// Gets the variables those can be accessible.
        /// </summary>
        /// <param name="variables">
        /// ExportableVariableGroup.
        /// </param>
        protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
        #endregion
        {
        }

        #region FrameCodeGeneratorBase
        /// <summary>
        /// Validate the information for Sab Code generation. 
        /// </summary>
        /// <returns>
        /// retrurns <code>true</code> if no errors are reported.
        /// </returns>
        protected override bool ValidateInternal()
        #endregion
        {
            // Only overwritten when PerformValidation returns normally. An exception from it
            // propagates to the caller after the finally block.
            bool isValid = false;

            // The finally block removes the context even when PerformValidation throws, so it
            // never stays open after this method.
            try
            {
                // Create validation context to count for errors that may
                // be submitted in sub submethods called.
                ISubmittedMessage validationStarted =
                    new ValidationStartedMessage().SubmitWithContext(false);


                // Perform validation in the module view, where the actual validation mechanism 
                // has been implemented    
                ModuleView.PerformValidation();

                // The result depends on errors submitted under the context, not on a return value
                // from PerformValidation.
                isValid = !validationStarted.HasErrors;
            }
            finally
            {
                // As the validation process has finished, we close the context 
                // disallowing subsequent edits. 
                RawBuilderMessage.RemoveContext();
            }
            return isValid;
        }

        #region FrameCodeGeneratorBase
        /// <summary>
        /// Generate the configuration files based on the information 
        /// given in the Simulator Backplane Code Generator pane.
        /// </summary>
        /// <param name="codeFiles">
        /// <see cref="ICodeFileCollection"/>instance.
        /// </param>
        /// <returns>
        /// retrurns <code>true</code> if no errors are reported.
        /// </returns>
        protected override bool StartCodeGenerationInternal(Libraries.BuilderTypes.IO.ICodeFileCollection codeFiles)
        #endregion
        {
            try
            {
                #region Code generation

                // The constructor only stores ModuleView. The header content is built in
                // OnFileSaving during Save, so a null view or a bad name fails there and lands in
                // the catch below.
                Libraries.BuilderTypes.CodeGeneration.IGeneratedCodeFile sabConfiguration =
                    new SabConfigurationCompileUnit(ModuleView, this);

                Save(sabConfiguration);
                #endregion

                // Returned only when Save completed without an exception.
                return true;

            }
            catch (System.Exception ex)
            {
                // Submit a the main message first
                // To let the GUI open the GeneratedCodeView even when 
                // this codegen generation produces errors
                new CodeGenerationErrorMessage().Submit();
                // If the handler returns, false is reported to the caller.
                Libraries.CodeGenerationBase.Exception.CodeGenerationExceptionHandler.ManageUnhandledException(ex);
            }
            return false;
        }

        #region  FrameCodeGeneratorBase
        /// <summary>
        /// Update VPU Topology.
        /// </summary>
        /// <param name="vpuTopology">
        /// VPU topology reference.
        /// </param>
        /// <returns>
        /// <code>True</code> if update succeeded or
        /// <code>False</code> if update failed.
        /// </returns>
        protected override bool UpdateVpuTopologyInternal(IVpuTopology vpuTopology)
        #endregion
        {

            // Both flags are set unconditionally, independent of the Sab configuration. This
            // method never reports failure.
            vpuTopology.SimulationAbstractionMcalAvailable = true;
            vpuTopology.SimulationAbstractionMessageInterfaceAvailable = true;
            
            return true;
        }
#endregion
    }
}
