/*
 * Hosts a single VariableDescriptionHandlerPart and exposes it to the rest of the assembly through
 * a static property. It requires no other components, so its connect step does nothing.
 */
namespace torneTec.Veos.Common.Components {
    using Libraries.VeosCore.ComponentFoundation;
    using Libraries.VeosCore.Diagnostic;
    using VariableDescriptionHandler.Internal;

    [MultiPortProvider(typeof(IVariableDescriptionHandler))]
    public class VariableDescriptionHandlerComponent : ComponentBase {
        #region Fields

        internal const string ModuleName = "VariableDescriptionHandler";
        internal const int MainModuleNumber = 99; //Common
        internal const int SubModuleNumber = 812;   //VariableDescriptionHandlerComponent

        #endregion


        #region Properties

        /// <summary>
        /// Static, so it holds the part of the most recently created component instance. It stays
        /// null until CreateParts runs.
        /// </summary>
        internal static VariableDescriptionHandlerPart VariableDescriptionHandler {
            get;
            private set;
        }

        #endregion


        #region Methods

        protected override void ConnectRequiredInternal() {
            // no connect needed.
        }
        
        protected override void CreateParts() {
            VariableDescriptionHandler = CreateIncludedComponentPart<VariableDescriptionHandlerPart>();
        }

        #endregion
    }
}
