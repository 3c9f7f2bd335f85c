using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;

namespace torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription
{
    /// <summary>
    /// The root of a variable tree, for the platform whose data types lay out the variables.
    /// </summary>
    public class VariableDescription : VariableDescriptorGroup, IVariableDescription
    {
        #region Constructors

        /// <summary>
        /// Initializes a new, empty variable tree.
        /// </summary>
        /// <param name="targetPlatform">The platform the variables are described for; null for none.</param>
        public VariableDescription(ITargetPlatform targetPlatform)
            : base(null, string.Empty)
        {
            this.TargetPlatform = targetPlatform;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public ITargetPlatform TargetPlatform { get; private set; }

        #endregion
    }
}
