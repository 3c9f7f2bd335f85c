using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// An offset into a symbol: a number of elements of a data type.
    /// </summary>
    public interface IOffsetItem
    {
        /// <summary>Gets the data type of the elements skipped.</summary>
        BaseType DataType { get; }

        /// <summary>Gets the number of elements skipped.</summary>
        uint Count { get; }
    }
}
