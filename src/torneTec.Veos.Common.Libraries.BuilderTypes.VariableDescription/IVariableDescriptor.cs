using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription
{
    /// <summary>
    /// A variable of the generated code that measurement and calibration tools may access.
    /// </summary>
    public interface IVariableDescriptor
    {
        /// <summary>Gets the name shown to the user.</summary>
        string ReadableName { get; }

        /// <summary>Gets the C symbol the variable lies in.</summary>
        string SymbolName { get; }

        /// <summary>Gets the data type of an element.</summary>
        BaseType DataType { get; }

        /// <summary>Gets the number of elements; 1 or less for a scalar.</summary>
        uint ArraySize { get; }

        /// <summary>Gets how the variable may be written.</summary>
        VariableWriteAccess WriteAccess { get; }

        /// <summary>Gets or sets the conversion of the raw value into the physical value.</summary>
        IScaling Scaling { get; set; }

        /// <summary>Gets the offsets of the variable within its symbol, applied in order.</summary>
        IList<IOffsetItem> Offset { get; }
    }
}
