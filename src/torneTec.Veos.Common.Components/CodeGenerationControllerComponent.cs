using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Components.CodeGenerationController.Internal;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;

namespace torneTec.Veos.Common.Components
{
    /// <summary>
    /// The component that provides the code generation controller and the detector of the code generators.
    /// </summary>
    [MultiPortProvider(typeof(ICodeGenerationController))]
    [MultiPortProvider(typeof(ICodeGeneratorDetector))]
    internal class CodeGenerationControllerComponent : ComponentBase
    {
        /// <summary>
        /// The code generation controller requires no other component.
        /// </summary>
        protected override void ConnectRequiredInternal()
        {
        }

        /// <summary>
        /// Creates the detector and the controller.
        /// </summary>
        protected override void CreateParts()
        {
            CodeGeneratorDetector detector = this.CreateIncludedComponentPart<CodeGeneratorDetector>();
            this.CreateIncludedComponentPart<CodeGenerationControllerPart>().Detector = detector;
        }
    }
}
