using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.ModuleView
{
    internal class DapSignal : IDapSignal
    {
        /// <inheritdoc />
        public string SignalName { get; internal set; }

        /// <inheritdoc />
        public string BlockName { get; internal set; }

        /// <inheritdoc />
        public string GroupName { get; internal set; }

        /// <inheritdoc />
        public IDapPortConfiguration ReadFunction { get; internal set; }

        /// <inheritdoc />
        public IDapPortConfiguration WriteFunction { get; internal set; }

        /// <inheritdoc />
        public uint ArraySize { get; internal set; }

        /// <inheritdoc />
        public uint AccessIndex { get; internal set; }

        /// <inheritdoc />
        public BaseType DataType { get; internal set; }

        /// <inheritdoc />
        public string InitialValue { get; internal set; }

        /// <inheritdoc />
        public string UniqueSignalName => $"{GroupName}/{BlockName}/{SignalName}";
    }
}
