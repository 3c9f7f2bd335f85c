using System;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
    /// <summary>
    /// Defines the base class for all variable description writer.
    /// </summary>
    internal abstract class VariableDescriptionWriter : IVariableDescriptionWriter
    {
        #region Public Methods and Operators

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableDescriptionWriter"/> class.
        /// </summary>
        /// <param name="variableDescriptionType">Type of the variable description.</param>
        /// <param name="targetPlatform">The target platform.</param>
        protected VariableDescriptionWriter(VariableDescriptionType variableDescriptionType, ITargetPlatform targetPlatform)
        {
            // The tree carries the target platform that derived writers read the base type layout
            // from.
            this.VariableDescriptionTree = new VariableDescription(targetPlatform);
            this.VariableDescriptionType = variableDescriptionType;
        }
        #endregion

        #region Properties

        /// <summary>
        /// A delegate with a return value yields only the last subscriber's result when several
        /// handlers are attached.
        /// </summary>
        public event Func<CustomVariableSection, string> AddCustomVariableSection;
        /// <summary>
        /// Gets or sets the build result.
        /// </summary>
        /// <value>The build result.</value>
        public IBuildResult BuildResult
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the hierarchical variable descriptions.
        /// </summary>
        /// <value>The variable description tree.</value>
        public IVariableDescription VariableDescriptionTree
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the type of the variable description.
        /// </summary>
        /// <value>The type of the variable description.</value>
        public VariableDescriptionType VariableDescriptionType
        {
            get;
            private set;
        }
        #endregion
        #region Implemented Interfaces

        #region IVariableDescriptionWriter

        /// <summary>
        /// Creates the result.
        /// </summary>
        /// <param name="fileName">The filename of the result.</param>
        public virtual void CreateResult(string fileName)
        {
            // Passes the writer's own type, so an override that checks the type always accepts
            // this call.
            this.CreateResult(this.VariableDescriptionType, fileName);
        }

        /// <summary>
        /// Creates the result.
        /// </summary>
        /// <param name="variableDescriptionType">The variable description type.</param>
        /// <param name="filename">The filename of the result.</param>
        public abstract void CreateResult(VariableDescriptionType variableDescriptionType, string filename);


        #endregion

        #endregion
        /// <summary>
        /// Creates custom variable section content.
        /// </summary>
        /// <param name="customVariableSection">The custom variable section.</param>
        /// <returns>Transformation of content.</returns>
        protected string PerformAddCustomVariableSection(CustomVariableSection customVariableSection)
        {
            // With no subscriber, callers receive an empty string and insert nothing visible.
            if (this.AddCustomVariableSection != null)
            {
                return this.AddCustomVariableSection(customVariableSection);
            }

            return string.Empty;
        }
    }
}
