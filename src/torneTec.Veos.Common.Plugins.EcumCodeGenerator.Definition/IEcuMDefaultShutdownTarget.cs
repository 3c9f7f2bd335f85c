/*
 * Models the default shutdown target as a nested container with two settable parts: an
 * EnumEcuMDefaultState value for the state and a string naming the sleep mode, which matters only
 * when the state is EcuMStateSleep.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMDefaultShutdownTarget: IModuleContainer
    {
        #region Properties

        [Description("This parameter describes the state part of the default shutdown target selected when the ECU comes out of reset. If EcuMStateSleep is selected, the parameter EcuMDefaultSleepModeRef selects the specific sleep mode.")]
        EnumEcuMDefaultState EcuMDefaultState
        {
            get;
            set;
        }

        [Description("If EcuMDefaultShutdownTarget is EcuMStateSleep, this parameter selects the default sleep mode. Otherwise this parameter may be ignored.")]
        string EcuMDefaultSleepModeRef
        {
            get;
            set;
        }

        #endregion
    }
}
