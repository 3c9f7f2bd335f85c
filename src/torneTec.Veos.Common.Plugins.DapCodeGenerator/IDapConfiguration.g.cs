using System.Collections.Generic;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator
{
    public interface IDapConfiguration
    {
        /// <summary>
        /// Reading DAP function configurations
        /// </summary>
        IList<IDapPortConfiguration> ReadFunctions { get; }

        /// <summary>
        /// Writing DAP function configurations
        /// </summary>
        IList<IDapPortConfiguration> WriteFunctions { get; }

        /// <summary>
        /// Entry export function configurations
        /// </summary>
        IList<IDapHookConfiguration> EntryHooks { get; }

        /// <summary>
        /// Exit export function configurations
        /// </summary>
        IList<IDapHookConfiguration> ExitHooks { get; }

        /// <summary>
        /// Configured DAP signals
        /// </summary>
        IList<IDapSignal> Signals { get; }

        /// <summary>
        /// Returns a <see cref="bool" /> indicating whether the validation succeeded.
        /// </summary>
        bool Validate();
    }
}
