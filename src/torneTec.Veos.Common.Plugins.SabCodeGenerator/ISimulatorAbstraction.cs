namespace torneTec.Veos.Common.Plugins.SabCodeGenerator
{
    /// <summary>
    /// Simulator abstraction.
    /// </summary>
    public interface ISimulatorAbstraction
    {
        /// <summary>
        /// Gets the startup function.
        /// </summary>
        string StartupFunction
        {
            // Never null in SimulatorAbstraction; it is empty when nothing was configured.
            get;
        }

        /// <summary>
        /// Gets a value indicating whether the ecu startUp type is Automatic or not.
        /// </summary>
        bool AutomaticStartup
        {
            // True when the configuration leaves SabAutostart unset.
            get;
        }
        /// <summary>
        /// Gets a value indicating whether sab supports shutdown fucntionality.
        /// </summary>
        bool HasShutdownFunction
        {
            get;
        }

        /// <summary>
        /// Gets the shutdown function.
        /// </summary>
        string ShutdownFunction
        {
            // Null unless HasShutdownFunction is true; check that flag first.
            get;
        }

        /// <summary>
        /// Invokes the validation mechanism, that checks if the current state 
        /// is valid and consistent.
        /// </summary>
        void PerformValidation();
    }   
}
