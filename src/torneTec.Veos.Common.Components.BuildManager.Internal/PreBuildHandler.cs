using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using torneTec.Veos.Common.Components.BuildManager.Exceptions;
using torneTec.Veos.Common.Components.BuildManager.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Make;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    /// <summary>
    /// Completes and checks the makefile fragment of a target before it is written.
    /// </summary>
    internal static class PreBuildHandler
    {
        #region Public Methods

        /// <summary>
        /// Completes the makefile fragment with what the target adds to it besides its files: its custom makefile lines.
        /// </summary>
        /// <param name="targetBuilder">The target.</param>
        /// <param name="makeFileFragment">The makefile fragment of the target.</param>
        public static void PrepareMakeFileFragment(ITargetBuilder targetBuilder, IMakeFileFragment makeFileFragment)
        {
            foreach (string line in targetBuilder.CustomMakeFileLines)
            {
                makeFileFragment.CustomMakeFileLines.Add(line);
            }
        }

        /// <summary>
        /// Checks that the compiler of the configuration can be found, and removes (with a warning) the files of the
        /// fragment that do not exist, that are not of their format or of the configuration, or whose name came before.
        /// </summary>
        /// <param name="makeFileFragment">The makefile fragment.</param>
        /// <param name="tsmConfiguration">The configuration of the Target Simulation Module.</param>
        /// <exception cref="BuildManagerException">The compiler cannot be found.</exception>
        public static void PerformPreBuildCheck(IMakeFileFragment makeFileFragment, ITsmConfiguration tsmConfiguration)
        {
            string compilerRoot = Parameters.TsmConfigurationReader.SetCompilerRoot(tsmConfiguration, null);
            if (string.IsNullOrEmpty(compilerRoot) || !Directory.Exists(compilerRoot))
            {
                string message = new NoCompilerRootFoundMessage(tsmConfiguration.Compiler, tsmConfiguration.CompilerVersion).Submit().MessageText;
                throw new BuildManagerException(message);
            }

            var fileNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (IFileGroupCollection files in new[] { makeFileFragment.ApplicationFiles, makeFileFragment.FrameFiles })
            {
                CheckFiles(files.SourceFiles, ".c", fileNames, false);
                CheckFiles(files.AssemblerFiles, null, fileNames, false);
                CheckFiles(files.ObjectFiles, tsmConfiguration.ObjFileExtension, fileNames, true);
                CheckFiles(files.LibraryFiles, tsmConfiguration.LibFileExtension, fileNames, true);
            }
        }

        #endregion

        #region Private Methods

        private static void CheckFiles(IFileGroup group, string extension, ISet<string> fileNames, bool builtWithTsm)
        {
            foreach (ICodeFileDescriptor file in group.Files.ToList())
            {
                IOffSimParameterListItem fileInformation = file.FullPath.EncodeFileInformation();
                if (!File.Exists(file.FullPath))
                {
                    new CodeFileNotFoundMessage(fileInformation).Submit();
                }
                else if (extension != null && !string.Equals(Path.GetExtension(file.Name), extension, StringComparison.OrdinalIgnoreCase))
                {
                    if (builtWithTsm)
                    {
                        new CodeFileNoTsmFileMessage(fileInformation, file.FileFormat.ToString()).Submit();
                    }
                    else
                    {
                        new CodeFileInvalidFormatMessage(fileInformation, file.FileFormat.ToString()).Submit();
                    }
                }
                else if (!fileNames.Add(file.Name))
                {
                    new DoubleDefinedCodeFileItemMessage(fileInformation).Submit();
                }
                else
                {
                    continue;
                }

                group.Files.Remove(file);
            }
        }

        #endregion
    }
}
