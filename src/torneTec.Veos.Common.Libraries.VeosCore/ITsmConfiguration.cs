using System;
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// A configuration of the Target Simulation Module: one target board with one compiler.
    /// </summary>
    public interface ITsmConfiguration
    {
        /// <summary>Gets the identifier of the configuration, "&lt;board&gt;_&lt;compiler&gt;".</summary>
        string Name { get; }

        /// <summary>Gets the name of the target board.</summary>
        string TargetBoard { get; }

        /// <summary>Gets the name of the compiler.</summary>
        string Compiler { get; }

        /// <summary>Gets the version of the compiler.</summary>
        Version CompilerVersion { get; }

        /// <summary>Gets the extension of the file that is downloaded to the target.</summary>
        string DownloadFileExtension { get; }

        /// <summary>Gets the extension of the executable file.</summary>
        string ExeFileExtension { get; }

        /// <summary>Gets the extension of the map file.</summary>
        string MapFileExtension { get; }

        /// <summary>Gets the extension of library files.</summary>
        string LibFileExtension { get; }

        /// <summary>Gets the extension of object files.</summary>
        string ObjFileExtension { get; }

        /// <summary>Gets the file name of the generic makefile in the configuration's folder.</summary>
        string MakefileFragmentFilename { get; }

        /// <summary>Gets the layout of the base types on the target.</summary>
        IDictionary<BaseType, ITargetBaseType> TargetBaseTypes { get; }
    }
}
