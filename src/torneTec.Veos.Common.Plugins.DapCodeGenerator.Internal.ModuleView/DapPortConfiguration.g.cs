namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.ModuleView
{
    internal class DapPortConfiguration : IDapPortConfiguration
    {
        /// <inheritdoc />
        public string FunctionName { get; internal set; }

        /// <inheritdoc />
        public string DataType { get; internal set; }

        /// <inheritdoc />
        public IVpuPortConfiguration VpuPortReference { get; internal set; }

        /// <inheritdoc />
        public int? ArraySize { get; internal set; }

        /// <inheritdoc />
        public IDapSignal ReferencedSignal { get; internal set; }
    }
}
