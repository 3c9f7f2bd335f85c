using System.ComponentModel;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.SabCodeGenerator.Definition
{
    /// <summary>
    /// Simulator Backplane module for the V-ECU code generation.
    /// </summary>
    [DefinitionRef("/torneTec_Sim/Sab")]
    public interface ISab : IModule
    {
        /// <summary>
        /// Contains parameters that are necessary to let the Simulator Backplane know
        /// when the V-ECU application code is started. This is necessary for AUTOSAR
        /// support. In addition, there are some optional properties to provide 
        /// additional behavior. Basically, it is possible to use this module with 
        /// other RTOS platforms than AUTOSAR. Only a function pointer with a void-void
        /// semantic for startup is necessary.
        /// </summary>
        [Description(@"Describes the interaction between the ECU state machine and the simulator backplane.")]
        ISabStateManagement SabStateManagement
        {
            // Getter only. SimulatorAbstraction reads this container without a null check, so
            // every Sab configuration must supply it.
            get;
        }
    }

    /// <summary>
    /// Describes the interaction between the ECU state machine and the simulator backplane.
    /// </summary>
    public interface ISabStateManagement : IModuleContainer
    {
        /// <summary>
        /// If this flag is true, then the V-ECU startup is immediately
        /// executed when the simulation state Running is reached,
        /// otherwise the simulator backplane waits until the PowerOn and 
        /// Reset signals are nonzero, before the SabStartupFunction is invoked.
        /// </summary>
        [Description(@"If this flag is true, then the V-ECU startup is immediately executed when the simulation state Running is reached, " +
                      "otherwise the simulator backplane waits until the PowerOn and Reset signals are nonzero, " +
                      "before the SabStartupFunction is invoked.")]
        bool? SabAutostart
        {
            // Nullable on purpose: null means "not configured", and SimulatorAbstraction then
            // treats it as true, so autostart is the default.
            get;
            set;
        }

        /// <summary>
        /// Name of the C-function which is called to initate a startup of the V-ECU.
        /// This function has to be provided by the V-ECU implementation code.
        /// For an AU-TOSAR ECU, this is the initialization function of the ECU State Manager,
        /// EcuM_Init().
        /// </summary>
        [Description(@"Name of the C-function which is called to initate a startup of the V-ECU. " +
                      "This function has to be provided by the V-ECU implementation code. " +
                      "For an AU-TOSAR ECU, this is the initialization function of the ECU State Manager, EcuM_Init().")]
        string SabStartupFunction
        {
            // A null value becomes an empty string in SimulatorAbstraction and then fails
            // validation. The name is written into Sab_Cfg.h as a define value, so it must pass
            // the C identifier check.
            get;
            set;
        }

        /// <summary>
        /// Name of the C-function which is called when the AUTOSAR OS is shut down, 
        /// i.e. during ShutdownOs(). This function has to be provided by the V-ECU 
        /// implementation code. For an AUTOSAR ECU, this is the ECU State Manager function
        /// EcuM_Shutdown(). 
        /// 
        /// SabShutdownFunction is a void-void function. The prototype is declared as an 
        /// external function in Sab_Cfg.h. 
        /// 
        /// The SabShutdownFunction is optional.
        /// 
        /// If this function is set, it will be called from the OS shutdown hook, 
        /// thus the usage of a custom OS shutdown hook is not possible.
        /// </summary>
        [Description(@"Name of the C-function which is called when the AUTOSAR OS is shut down, i.e. during ShutdownOs(). " +
                      "This function has to be provided by the V-ECU implementation code. " +
                      "For an AUTOSAR ECU, this is the ECU State Manager function EcuM_Shutdown(). " +
                      "\r\nSabShutdownFunction is a void-void function. The prototype is declared as an external function in Sab_Cfg.h. " +
                      "\r\nThe SabShutdownFunction is optional." +
                      "\r\nIf this function is set, it will be called from the OS shutdown hook, " +
                      "thus the usage of a custom OS shutdown hook is not possible.")]
        string SabShutdownFunction
        {
            // Null, empty or whitespace-only means no shutdown function. In that case
            // SAB_SHUTDOWN_FUNCTION is not emitted and SAB_SHUTDOWN_FUNCTION_AVAILABLE is STD_OFF.
            // Any other value must pass the C identifier check.
            get;
            set;
        }
    }
}
