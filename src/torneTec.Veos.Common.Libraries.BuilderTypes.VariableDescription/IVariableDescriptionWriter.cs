using System;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// Writes a variable tree into a variable description file.
    /// </summary>
    public interface IVariableDescriptionWriter
    {
        /// <summary>
        /// Asked for the content of a custom section while the file is written.
        /// </summary>
        event Func<CustomVariableSection, string> AddCustomVariableSection;

        /// <summary>Gets or sets the build result whose symbol table (A2L) or map file (TRZ) gives the addresses.</summary>
        IBuildResult BuildResult { get; set; }

        /// <summary>Gets the variable tree to write; callers fill it.</summary>
        IVariableDescription VariableDescriptionTree { get; }

        /// <summary>Gets the format written.</summary>
        VariableDescriptionType VariableDescriptionType { get; }

        /// <summary>
        /// Writes the file in the writer's format.
        /// </summary>
        /// <param name="fileName">The file.</param>
        void CreateResult(string fileName);

        /// <summary>
        /// Writes the file in a format.
        /// </summary>
        /// <param name="variableDescriptionType">The format.</param>
        /// <param name="filename">The file.</param>
        void CreateResult(VariableDescriptionType variableDescriptionType, string filename);
    }
}
