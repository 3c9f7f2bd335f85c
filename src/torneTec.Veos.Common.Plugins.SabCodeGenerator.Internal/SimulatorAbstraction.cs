using System;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Exceptions;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Messages;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities;

namespace torneTec.Veos.Common.Plugins.SabCodeGenerator.Internal
{
    /// <summary>
    /// <see cref="ISimulatorAbstraction"/> implementation.
    /// </summary>
    #region ISimulatorAbstraction
    internal class SimulatorAbstraction  : ISimulatorAbstraction 
    #endregion
    {
        #region Constants
        /// <summary>
        /// Name of Ecu M Init function.      
        /// </summary>
        private const string EcuMInitFunctionNameLowerCase = "ecum_init";
        #endregion
        #region Properties
        #region ISimulatorAbstraction

        /// <summary>
        /// Startup function property.
        /// </summary>
        public string StartupFunction{ get; private set; }

        /// <summary>
        /// Automatic startup property.
        /// </summary>
        public bool AutomaticStartup { get; private set; }

        /// <summary>
        /// Gets or sets the property that showns whether the sab module has a shutting function.
        /// </summary>
        public bool HasShutdownFunction{ get; private set; }

        /// <summary>
        /// Shutdown function property.
        /// </summary>
        public string ShutdownFunction { get; private set; }
        #endregion
        #endregion

        #region Methods

        #region ISimulator
        /// <summary>
        /// Creates an instance of <see cref="ISimulatorAbstraction"/>.
        /// </summary>
        /// <param name="sabConfiguration">
        /// <see cref="ISab"/> Instance.
        /// </param>
        /// <returns>
        /// New instance of  <see cref="ISimulatorAbstraction"/>.
        /// </returns>
        public static ISimulatorAbstraction CreateNew(ISab sabConfiguration)
#endregion
        {
            // Only the ISab itself is checked. A null SabStateManagement throws
            // NullReferenceException in the constructor instead.
            if (sabConfiguration == null)
            {
                throw new ArgumentNullException("sabConfiguration");
            }

            return new SimulatorAbstraction(sabConfiguration);
        }

        

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="sabConfiguration">
        /// Instance of registry entries for <code>SabConfigurationCompileUnit</code>.
        /// </param>
        private SimulatorAbstraction(ISab sabConfiguration)
        {
            // Default for a null SabAutostart: the V-ECU starts as soon as the simulation is
            // Running.
            this.AutomaticStartup = true;

            if (null != sabConfiguration.SabStateManagement.SabAutostart)
            {
                this.AutomaticStartup = sabConfiguration.SabStateManagement.SabAutostart.Value;
            }

            // Null is mapped to empty so that PerformValidation reports it through
            // InvalidFunctionNameMessage rather than failing on a null reference.
            this.StartupFunction = sabConfiguration.SabStateManagement.SabStartupFunction ?? string.Empty;
            // Whitespace-only counts as not configured. For example, "  " gives false, and
            // ShutdownFunction stays null.
            this.HasShutdownFunction = !string.IsNullOrWhiteSpace(sabConfiguration.SabStateManagement.SabShutdownFunction);

            if (this.HasShutdownFunction)
            {
                // ShutdownFunction is set only here, so it is null whenever HasShutdownFunction is
                // false.
                this.ShutdownFunction = sabConfiguration.SabStateManagement.SabShutdownFunction;
            }
        }

        #region ISimulator
        /// <summary>
        /// Validates this instance to detect invalid property values.
        /// </summary>
        public void PerformValidation()
#endregion
        {
            // The startup name is mandatory. The first failure throws, so an invalid shutdown name
            // is not reported in the same run.
            if (string.IsNullOrWhiteSpace(StartupFunction) || !CodeGenerationUtilities.IsCIdentifier(StartupFunction))
            {
                // The message is submitted before the throw, so the error reaches the message
                // system even though the exception leaves ValidateInternal without a result.
                string errorText = new InvalidFunctionNameMessage(StartupFunction).Submit().MessageText;
                throw new SabCodeGeneratorException(errorText);
            }

            if (HasShutdownFunction)
            {
                if (string.IsNullOrWhiteSpace(ShutdownFunction) || !CodeGenerationUtilities.IsCIdentifier(ShutdownFunction))
                {
                    string errorText = new InvalidFunctionNameMessage(ShutdownFunction).Submit().MessageText;
                    throw new SabCodeGeneratorException(errorText);
                }
            }
        }
#endregion
    }
}
