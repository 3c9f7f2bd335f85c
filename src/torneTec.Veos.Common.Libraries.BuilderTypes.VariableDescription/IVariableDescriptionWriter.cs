using System;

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
