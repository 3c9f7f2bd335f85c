/*
 * Defines the general settings that the code generator reads: three switches for printing, error
 * counting and the version API, plus an optional buffer size.
 */
using torneTec.CmnEcuConfigBaseServices;
using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DetCodeGenerator.Definition
{
    public interface IDetGeneral : IModuleContainer
    {
        [Description(@"If set to true, the development error tracer will report development to the lower levels using the simulation abstraction (Sab) using the print function.")]
        bool DetUsePrintf { get; set; }

        [Description(@"If set to true, the development error tracer count the number of invocations in a special variable.")]
        bool DetCountErrors { get; set; }

        /// <summary>
        /// Null means no buffer is configured. The header gets DET_BUFFERSIZE 0 for null or 0,
        /// validation rejects values above 0xFFFF, and only positive values produce per-entry
        /// variables.
        /// </summary>
        [Description(@"Gets the size of the record history, in which the first errors are recorded in. At most 256 errors shall be loggable.")]
        long? DetBufferSize { get; set; }

        [Description("Pre-processor switch to enable / disable the API to read out the modules version information.\r\n\r\n                                true:\tVersion info API enabled.\r\n                                false:\tVersion info API disabled.")]
        bool DetVersionApi { get; set; }
    }
}
