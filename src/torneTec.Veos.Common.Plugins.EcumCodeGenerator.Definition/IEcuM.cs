/*
 * Declares the EcuM module definition: an enum of default shutdown states, and an interface
 * exposing the configuration and general-parameter containers that EcumConfiguration and
 * EcumCodeGenerator read.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    [Description("This parameter describes the state part of the default shutdown target selected when the ECU comes out of reset. If EcuMStateSleep is selected, the parameter EcuMDefaultSleepModeRef selects the specific sleep mode.")]
    public enum EnumEcuMDefaultState
    {
        /// <summary>
        /// Explicit values 0 to 2 keep each state's number fixed even if members are reordered.
        /// </summary>
        EcuMStateOff = 0,

        EcuMStateReset = 1,

        EcuMStateSleep = 2
    }

    [DefinitionRef("/torneTec_Sim/EcuM")]
    [RefinedDefinitionRef("/AUTOSAR/EcuM")]
    public interface IEcuM : IModule
    {
        [Description("This container contains the configuration (parameters) of the ECU State Manager")]
        IEcuMConfiguration EcuMConfiguration
        { get; }

        [Description("This container holds the general, pre-compile configuration parameters")]
        IEcuMGeneral EcuMGeneral
        { get; }
    }
}
