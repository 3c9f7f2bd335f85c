using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Make;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Components.BuildManager.Internal.Templates
{
    /// <summary>
    /// Renders the makefile fragment "&lt;target&gt;.mk" of a target: make variables with its files and settings, then its
    /// custom lines. The makefile of the Target Simulation Module includes the fragment and builds from the variables
    /// APP_&lt;group&gt; and FRAME_&lt;group&gt; (groups SOURCEFILES, ASSEMBLERFILES, OBJECTFILES, LIBRARYFILES),
    /// INCLUDE_DIRECTORIES, VERBOSE_MODE (ON/OFF) and COMPILER_OPTIONS. Paths below the module directory, which make
    /// runs in, are written relative to it.
    /// </summary>
    internal class MakeFileFragmentTemplate
    {
        #region Fields

        private readonly IMakeFileFragment fragment;

        private readonly string moduleDirectory;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the template of a fragment.
        /// </summary>
        /// <param name="fragment">The makefile fragment.</param>
        /// <param name="moduleDirectory">The module directory make runs in.</param>
        public MakeFileFragmentTemplate(IMakeFileFragment fragment, string moduleDirectory)
        {
            this.fragment = fragment;
            this.moduleDirectory = moduleDirectory;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Renders the fragment.
        /// </summary>
        /// <returns>The text of the fragment.</returns>
        public string TransformText()
        {
            var text = new StringBuilder();
            text.AppendLine("# Makefile fragment of the target " + this.fragment.TargetName + " for the configuration " + this.fragment.TargetSimulationModule.Name + ".");
            text.AppendLine("# Written by the BuildManager; the makefile of the configuration includes it.");
            this.AppendFiles(text, "APP_", this.fragment.ApplicationFiles);
            this.AppendFiles(text, "FRAME_", this.fragment.FrameFiles);
            text.AppendLine();
            AppendVariable(text, "INCLUDE_DIRECTORIES", this.fragment.IncludeDirectories.Select(this.ToMakePath));
            text.AppendLine("VERBOSE_MODE := " + (this.fragment.EnableVerboseMode ? "ON" : "OFF"));
            text.AppendLine("COMPILER_OPTIONS := " + this.fragment.CompilerOptions);
            if (this.fragment.CustomMakeFileLines.Any())
            {
                text.AppendLine();
                text.AppendLine("# Custom makefile lines");
                foreach (string line in this.fragment.CustomMakeFileLines)
                {
                    text.AppendLine(line);
                }
            }

            return text.ToString();
        }

        #endregion

        #region Private Methods

        private static void AppendVariable(StringBuilder text, string name, IEnumerable<string> values)
        {
            text.Append(name + " :=");
            foreach (string value in values)
            {
                text.AppendLine(" \\");
                text.Append("    " + value);
            }

            text.AppendLine();
        }

        private void AppendFiles(StringBuilder text, string prefix, IFileGroupCollection files)
        {
            text.AppendLine();
            foreach (IFileGroup group in new[] { files.SourceFiles, files.AssemblerFiles, files.ObjectFiles, files.LibraryFiles })
            {
                AppendVariable(text, prefix + group.Name, group.Files.Select(file => this.ToMakePath(file.FullPath)));
            }
        }

        private string ToMakePath(string path)
        {
            string relativePath = this.moduleDirectory.GetRelativePath(path);
            return relativePath.StartsWith(".") && !relativePath.StartsWith("..") ? relativePath : Path.GetFullPath(path);
        }

        #endregion
    }
}
