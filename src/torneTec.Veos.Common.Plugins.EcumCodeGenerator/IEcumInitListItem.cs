namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator
{
    /// <summary>
    /// In EcumInitListItem, FunctionName is ModuleID and Service joined by an underscore.
    /// </summary>
    public interface IEcumInitListItem
    {
        // Provides the ID of the module.
        string ModuleID
        { get; }

        // Provides the service of the module as identifier.
        string Service
        { get; }

        // Provides the function of the module.
        string FunctionName
        { get; }
    }
}
