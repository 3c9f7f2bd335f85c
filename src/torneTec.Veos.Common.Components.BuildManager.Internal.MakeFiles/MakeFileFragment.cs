/*
 * Gathers the inputs for one target's makefile fragment and writes them out as "<module>.mk"
 * through MakeFileFragmentTemplate. The inputs are the application and frame file groups, the
 * include directories and any custom makefile lines. The target name, TSM configuration, verbose
 * flag and compiler options are read from the owner each time they are accessed, so they always
 * show the owner's current values. The collections are filled by callers. Reset empties them so
 * the same instance can be refilled before the next Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using torneTec.Veos.Common.Components.BuildManager.Internal.Templates;
using torneTec.Veos.Common.Components.BuildManager.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Components.BuildManager.Internal.MakeFiles
{
    internal class MakeFileFragment : IMakeFileFragment
    {
        /// <summary>
        /// Supplies the module name, TSM configuration, verbose flag, compiler options and module
        /// directory that the properties and Save read live.
        /// </summary>
        private readonly ITargetBuilder owner;
        private readonly IFileGroupCollection applicationFiles;
        private readonly IFileGroupCollection frameFiles;

        /// <summary>
        /// A hash set, so an include directory added twice is stored and emitted only once.
        /// </summary>
        private readonly ISet<string> includeDirectories;
        /// <summary>
        /// A list, so custom lines keep their insertion order and any duplicates.
        /// </summary>
        private readonly ICollection<string> customMakeFileLines;

        public string TargetName
        {
            get
            {
                return owner.ModuleName;
            }
        }

        public IFileGroupCollection ApplicationFiles
        {
            get
            {
                return applicationFiles;
            }
        }

        public IFileGroupCollection FrameFiles
        {
            get
            {
                return frameFiles;
            }
        }

        public ISet<string> IncludeDirectories
        {
            get
            {
                return includeDirectories;
            }
        }

        public ITsmConfiguration TargetSimulationModule
        {
            get
            {
                return owner.TsmConfiguration;
            }
        }

        public bool EnableVerboseMode
        {
            get
            {
                return owner.EnableVerboseMode;
            }
        }

        public string CompilerOptions
        {
            get
            {
                return owner.CompilerOptions;
            }
        }

        public ICollection<string> CustomMakeFileLines
        {
            get
            {
                return customMakeFileLines;
            }
        }

        public MakeFileFragment(ITargetBuilder owner)
        {            
            if(owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.owner = owner;

            applicationFiles = new FileGroupCollection();
            frameFiles = new FileGroupCollection();

            includeDirectories = new HashSet<string>();
            customMakeFileLines = new List<string>();
        }

        /// <summary>
        /// Builds the path from the directory and the target name, renders the template with this
        /// fragment and the owner's module directory, and returns the full path. For example,
        /// module "Ecu" with directory "C:\out" gives "C:\out\Ecu.mk". FileMode.Create overwrites
        /// an existing file, and FileShare.None keeps other openers out while writing.
        /// </summary>
        public string Save(string targetDirectory)
        {
            var filename = this.TargetName + ".mk";
            var filePath = Path.Combine(targetDirectory, filename);

            try
            {
                using(FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                using(StreamWriter streamWriter = new StreamWriter(fileStream))
                {
                    // The inner finally flushes and closes the writer even when template rendering
                    // throws, so the file handle is released before the exception leaves.
                    try
                    {
                        string code = new MakeFileFragmentTemplate(this, owner.ModuleDir).TransformText();
                        streamWriter.WriteLine(code);
                    }
                    finally
                    {
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }

                return filePath;
            }
            catch(Exception)
            {
                // Any failure, whether from the template or from I/O, is reported as a message and
                // then rethrown unchanged, so callers still see the original exception.
                new MakefileSaveErrorMessage().Submit();
                throw;
            }
        }

        /// <summary>
        /// Clears the contents of all four file lists in both groups, plus the include set and
        /// custom lines. The collection objects themselves are kept, so references previously taken
        /// from the properties stay valid.
        /// </summary>
        public void Reset()
        {
            ApplicationFiles.AssemblerFiles.Files.Clear();
            ApplicationFiles.LibraryFiles.Files.Clear();
            ApplicationFiles.ObjectFiles.Files.Clear();
            ApplicationFiles.SourceFiles.Files.Clear();

            FrameFiles.AssemblerFiles.Files.Clear();
            FrameFiles.LibraryFiles.Files.Clear();
            FrameFiles.ObjectFiles.Files.Clear();
            FrameFiles.SourceFiles.Files.Clear();

            IncludeDirectories.Clear();

            customMakeFileLines.Clear();
        }
    }
}
