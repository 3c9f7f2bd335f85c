using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription
{
    /// <summary>
    /// An offset into a symbol: <see cref="Count"/> elements of a data type.
    /// </summary>
    public class OffsetItem : IOffsetItem
    {
        #region Constructors

        /// <summary>
        /// Initializes a new offset of no elements.
        /// </summary>
        /// <param name="dataType">The data type of the elements skipped.</param>
        public OffsetItem(BaseType dataType)
        {
            this.DataType = dataType;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public BaseType DataType { get; private set; }

        /// <summary>Gets or sets the number of elements skipped.</summary>
        public uint Count { get; set; }

        #endregion
    }
}
