/*
 * Declares the development error tracer module, which is bound to its simulation and refined
 * definition paths and exposes one container of general settings.
 */
using torneTec.CmnEcuConfigBaseServices;
using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DetCodeGenerator.Definition
{
    [DefinitionRef("/torneTec_Sim/Det")]
    [RefinedDefinitionRef("/AUTOSAR/Det")]
    public interface IDet : IModule
    {
        [Description("Contains general settings for the development error tracer.")]
        IDetGeneral DetGeneral { get; }
    }
}
