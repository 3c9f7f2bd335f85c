using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator
{
    public interface IDapSignal
    {
        /// <summary>
        /// Gets or sets the signal name
        /// </summary>
        string SignalName { get; }

        /// <summary>
        /// Gets or sets the block name
        /// </summary>
        string BlockName { get; }

        /// <summary>
        /// Gets or sets the group name
        /// </summary>
        string GroupName { get; }

        /// <summary>
        /// Gets or sets the wrapper function
        /// </summary>
        IDapPortConfiguration ReadFunction { get; }

        /// <summary>
        /// Gets or sets the wrapper function
        /// </summary>
        IDapPortConfiguration WriteFunction { get; }

        /// <summary>
        /// Gets or sets the array size for the signal
        /// </summary>
        uint ArraySize { get; }

        /// <summary>
        /// Gets or sets the access index for this signal
        /// </summary>
        uint AccessIndex { get; }

        /// <summary>
        /// Gets or sets the data type for this signal
        /// </summary>
        BaseType DataType { get; }

        /// <summary>
        /// Gets or sets the value as a string
        /// </summary>
        string InitialValue { get; }

        string UniqueSignalName { get; }
    }
}
