using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Reports a module configuration of a V-ECU container's ECU configuration that cannot be loaded: no module
    /// definition is shipped for it (a warning: the module is left out), or its definition or values cannot be read (an
    /// error).
    /// </summary>
    internal class ModuleConfigurationCannotBeLoadedMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="severity">Warning if the module is left out, Error if the build fails.</param>
        /// <param name="valuesFile">The file of the module's values.</param>
        /// <param name="definitionReference">The definition reference of the module.</param>
        /// <param name="reason">Why it cannot be loaded.</param>
        public ModuleConfigurationCannotBeLoadedMessage(Severity severity, string valuesFile, string definitionReference, string reason)
            : base(severity)
        {
            this.ModuleName = "SystemBuilder";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1000;
            this.MessageCode = 4;
            this.DialogFormat = DialogFormat.ModuleText;
            this.AddParameter(valuesFile.EncodeFileInformation());
            this.AddParameter(definitionReference);
            this.AddParameter(reason);
        }
    }
}
