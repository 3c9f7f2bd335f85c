/*
 * A read-only set of EcuM code-generation settings used by the generated code files. In the code
 * shown, Validate reads MinimalMode to decide whether to warn about a zero minimum run duration.
 * The generator writes the RTE header only when RteAvailable is true, and a non-empty Users list
 * makes it expose the post-run request variables.
 */
using System.Collections.Generic;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator
{
    public interface IEcumCodeConfiguration
    {
        bool Debug
        { get; }

        bool RteAvailable
        { get; }

        bool VersionInfoApi
        { get; }

        bool IncludeDet
        { get; }

        bool IncludeNvm
        { get; }

        bool IncludeDem
        { get; }

        bool IncludeWdgm
        { get; }

        bool DevErrorDetect
        { get; }

        ushort RunSelfRequestPeriod
        { get; }

        bool MinimalMode
        { get; }

        ushort NvmReadallTimeout
        { get; }

        ushort NvmWriteallTimeout
        { get; }

        string DefaultShutdownTarget
        { get; }

        ushort SleepActivityPeriod
        { get; }

        IList<IEcumInitListItem> InitListZero
        { get; }

        IList<IEcumInitListItem> InitListOne
        { get; }

        IList<IEcumInitListItem> InitListTwo
        { get; }

        IList<IEcumInitListItem> InitListThree
        { get; }

        IList<IEcumUserConfiguration> Users
        { get; }

        string ApplicationMode
        { get; }
    }
}
