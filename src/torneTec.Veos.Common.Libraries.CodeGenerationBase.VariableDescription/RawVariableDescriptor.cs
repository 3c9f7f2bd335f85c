using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription
{
    /// <summary>
    /// A variable given by its symbol name and data type.
    /// </summary>
    public class RawVariableDescriptor : VariableDescriptorBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new descriptor.
        /// </summary>
        /// <param name="readableName">The name shown to the user.</param>
        /// <param name="dataType">The data type of an element.</param>
        /// <param name="symbolName">The C symbol the variable lies in.</param>
        /// <param name="arraySize">The number of elements; 1 for a scalar.</param>
        public RawVariableDescriptor(string readableName, BaseType dataType, string symbolName, uint arraySize = 1)
            : base(readableName, dataType, symbolName, arraySize)
        {
        }

        #endregion
    }
}
