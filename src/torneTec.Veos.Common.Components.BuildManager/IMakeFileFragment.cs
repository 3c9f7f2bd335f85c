using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// The makefile fragment of a target, "&lt;TargetName&gt;.mk": the files and settings of the target, which the
    /// makefile of the Target Simulation Module includes.
    /// </summary>
    public interface IMakeFileFragment
    {
        /// <summary>Gets the name of the target.</summary>
        string TargetName { get; }

        /// <summary>Gets the files of the application.</summary>
        IFileGroupCollection ApplicationFiles { get; }

        /// <summary>Gets the files of the frame.</summary>
        IFileGroupCollection FrameFiles { get; }

        /// <summary>Gets the include directories.</summary>
        ISet<string> IncludeDirectories { get; }

        /// <summary>Gets the configuration of the Target Simulation Module.</summary>
        ITsmConfiguration TargetSimulationModule { get; }

        /// <summary>Gets whether make shows the commands it runs.</summary>
        bool EnableVerboseMode { get; }

        /// <summary>Gets further options of the compiler.</summary>
        string CompilerOptions { get; }

        /// <summary>Gets lines appended to the fragment.</summary>
        ICollection<string> CustomMakeFileLines { get; }

        /// <summary>
        /// Writes the fragment.
        /// </summary>
        /// <param name="targetDirectory">The directory to write it to.</param>
        /// <returns>The path of the written fragment.</returns>
        string Save(string targetDirectory);

        /// <summary>
        /// Removes all files, directories and lines.
        /// </summary>
        void Reset();
    }
}
