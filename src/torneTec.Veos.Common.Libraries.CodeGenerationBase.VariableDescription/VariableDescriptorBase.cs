using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription
{
    /// <summary>
    /// The base of the variable descriptors: a readable variable without conversion
    /// (<see cref="IdentityScaling"/>) and without offset into its symbol.
    /// </summary>
    public abstract class VariableDescriptorBase : IVariableDescriptor
    {
        #region Fields

        private readonly List<IOffsetItem> offset = new List<IOffsetItem>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new descriptor.
        /// </summary>
        /// <param name="readableName">The name shown to the user.</param>
        /// <param name="dataType">The data type of an element.</param>
        /// <param name="symbolName">The C symbol the variable lies in.</param>
        /// <param name="arraySize">The number of elements.</param>
        protected VariableDescriptorBase(string readableName, BaseType dataType, string symbolName, uint arraySize)
        {
            this.ReadableName = readableName;
            this.DataType = dataType;
            this.SymbolName = symbolName;
            this.ArraySize = arraySize;
            this.WriteAccess = VariableWriteAccess.Read;
            this.Scaling = IdentityScaling.Instance;
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the name shown to the user.</summary>
        public string ReadableName { get; set; }

        /// <summary>Gets or sets a description of the variable.</summary>
        public string Description { get; set; }

        /// <inheritdoc />
        public string SymbolName { get; private set; }

        /// <inheritdoc />
        public BaseType DataType { get; private set; }

        /// <inheritdoc />
        public uint ArraySize { get; private set; }

        /// <summary>Gets or sets how the variable may be written; <see cref="VariableWriteAccess.Read"/> unless set.</summary>
        public VariableWriteAccess WriteAccess { get; set; }

        /// <inheritdoc />
        public IScaling Scaling { get; set; }

        /// <inheritdoc />
        public IList<IOffsetItem> Offset
        {
            get { return this.offset; }
        }

        #endregion
    }
}
