namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.ModuleView
{
    internal class DapHookConfiguration : IDapHookConfiguration
    {
        /// <inheritdoc />
        public string Name { get; internal set; }
    }
}
