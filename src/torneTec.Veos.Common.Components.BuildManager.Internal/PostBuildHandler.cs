/*
 * Gathers a finished target build's artifacts into a BuildResult, runs the symbol table parser
 * over the build's sources, and prepends an identifier header to the generated map file.
 * CreateBuildResult first checks or deletes the code size information file. It then derives every
 * artifact path as the given directory plus module name plus extension, adds MSVC debug symbols
 * and coverage files as custom files, and finally opens the main artifacts to prove they are
 * readable. CallSymbolTableParser switches the process-wide current directory to the module
 * directory for the parse and restores it afterwards. SetMapFileIdentifier finds a
 * TsmIdentifier.map and merges it into the map file, taking a .bak backup first and restoring it
 * if the write fails.
 */
namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.AccessControl;
    using System.Text;

    using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
    using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
    using torneTec.Veos.Common.Libraries.BuilderCore;
    using torneTec.Veos.Common.Libraries.BuilderCore.IO;
    using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
    using Messages;

    using torneTec.Veos.Common.Libraries.VeosCore;
    using torneTec.Veos.Common.Libraries.VeosCore.IO;
    using torneTec.Veos.Common.Libraries.TargetLinkSymbolTableParser;
    using torneTec.Veos.Common.Libraries.TargetLinkSymbolTableParser.Exceptions;

    using FileAccess = torneTec.Veos.Common.Libraries.VeosCore.IO.FileAccess;

    internal static class PostBuildHandler
    {
        #region Attributes

        private const string CodeSizeInformationFileExtension = ".csi";
        /// <summary>
        /// Appended to a full path rather than replacing its extension, so ctrl.map is backed up as
        /// ctrl.map.bak.
        /// </summary>
        private const string BackupFileExtension = ".bak";
        private const string SymbolTableFileExtension = ".xml";
        /// <summary>
        /// An exact file name, not a wildcard, so Directory.GetFiles with this pattern only finds
        /// files named MON.sym.
        /// </summary>
        private const string CodeCoverageFilesSearchPattern = "MON.sym";
        /// <summary>
        /// Compared case-insensitively with the TSM configuration's Compiler value to decide
        /// whether .pdb files are collected.
        /// </summary>
        private const string MicrosoftCompilerName = "MSVC";
        private const string MsvcDbgSymbolsSearchPattern = "*.pdb";

        #endregion

        #region Methods

        /// <summary>
        /// Throws FileNotFoundException before anything is built when code size analysis is enabled
        /// and the .csi file is missing. Paths come from GetTargetFileName, so module "ctrl",
        /// ExeFileExtension ".exe" and directory "C:\b" give "C:\b\ctrl.exe"; the configured
        /// extensions are used as-is and must already carry their dot.
        /// </summary>
        public static IBuildResult CreateBuildResult(ITargetBuilder targetBuilder, string buildDataDirectory)
        {
            // Runs first so a missing .csi aborts the whole result; when analysis is disabled this
            // step removes a leftover .csi instead.
            CheckCodeSizeInformationFile(targetBuilder, buildDataDirectory);

            BuildResult buildResult = new BuildResult();

            // Set final build results
            buildResult.DownloadFile = new FileDescriptorBase(GetTargetFileName(targetBuilder,
                                                                                targetBuilder.TsmConfiguration.DownloadFileExtension,
                                                                                buildDataDirectory));
            buildResult.ExecutableFile = new FileDescriptorBase(GetTargetFileName(targetBuilder,
                                                                                  targetBuilder.TsmConfiguration.ExeFileExtension,
                                                                                  buildDataDirectory));
            buildResult.MapFile = new FileDescriptorBase(GetTargetFileName(targetBuilder,
                                                                           targetBuilder.TsmConfiguration.MapFileExtension,
                                                                           buildDataDirectory));
            buildResult.SymbolTableFile = new FileDescriptorBase(GetSymbolTableFileName(targetBuilder, buildDataDirectory));
            buildResult.TargetPlatform = new BuildTargetPlatform(targetBuilder.TsmConfiguration);

            // Both handlers only append to CustomFiles; they run before the readability checks,
            // which do not cover custom files.
            HandleTargetSimulationModule(buildResult, targetBuilder.TsmConfiguration, buildDataDirectory);
            HandleCodeAnalysisSettings(buildResult, targetBuilder, buildDataDirectory);

            // Assert whether files are accessible; throws exception if e.g. anti virus blocks files
            AssertFileCanBeRead(buildResult.DownloadFile);
            // AssertFileCanBeRead rethrows on the first unreadable file, so later files are not
            // checked and no result is returned.
            AssertFileCanBeRead(buildResult.ExecutableFile);
            AssertFileCanBeRead(buildResult.MapFile);
            AssertFileCanBeRead(buildResult.SymbolTableFile);

            return buildResult;
        }

        /// <summary>
        /// workingDirectory is prefixed with "." and suffixed with a separator, so "\Build" becomes
        /// ".\Build\" and the module becomes ".\Build\ctrl". These paths are relative, which is why
        /// the current directory is switched to ModuleDir before parsing.
        /// </summary>
        public static void CallSymbolTableParser(ITargetBuilder targetBuilder, string workingDirectory)
        {
            BuilderCore.Default.WriteLineToOutput("GENERATING SYMBOL TABLE", true);

            string workingDir = @"." + workingDirectory + Path.DirectorySeparatorChar;
            string moduleName = workingDir + targetBuilder.ModuleName;

            ArrayList fileNames = new ArrayList();

            // Application files are added before frame files, and the parser receives them in that
            // order.
            AddSourceFiles(fileNames, targetBuilder.TsmConfiguration, workingDir, targetBuilder.ApplicationFiles);
            AddSourceFiles(fileNames, targetBuilder.TsmConfiguration, workingDir, targetBuilder.FrameFiles);

            string[] srcFiles = fileNames.ToArray(typeof(string)) as string[];

            string currentWorkingDirectory = Directory.GetCurrentDirectory();
            // The current directory is process-wide state; the finally block below puts the
            // previous value back whether the parse succeeds or throws.
            Directory.SetCurrentDirectory(targetBuilder.ModuleDir);

            try
            {
                TlParserWrapper.ParseSymbolTable(moduleName, srcFiles, targetBuilder.TsmConfiguration);
            }
            catch (FileNotFoundException)
            {
                // A FileNotFoundException from the wrapper is reported as the parser itself being
                // absent; the exception is rethrown so the caller still sees the failure.
                new SymbolTableParserNotFound().Submit();
                throw;
            }
            catch (SymbolParserFailedException e)
            {
                // The parser's own message is forwarded to the message system before rethrowing.
                new SymbolTableParserFailed(e.Message).Submit();
                throw;
            }
            finally
            {
                Directory.SetCurrentDirectory(currentWorkingDirectory);
            }
        }

        /// <summary>
        /// The identifier file is matched by name case-insensitively among the TSM-specific sim
        /// files. If none exists there, the map file is left untouched.
        /// </summary>
        internal static void SetMapFileIdentifier(ITargetBuilder targetBuilder, string mapFileTargetDirectory)
        {
            TargetModulesDirectoryAccess targetModulesDirectoryAccess = TargetModulesDirectoryAccess.GetInstance(SimulatorCore.TsmRoot);
            TsmSpecificDirectoryAccess targetModulesSpecificDirectoryAccess = targetModulesDirectoryAccess.SimFiles.GetTsmSimFilesSpecificDirectory(targetBuilder.TsmConfiguration);

            FileAccess tsmIdentifierMapFileDescriptor = targetModulesSpecificDirectoryAccess.ListFiles(@file => String.Equals(@file.Name, "TsmIdentifier.map", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();


            if (tsmIdentifierMapFileDescriptor != null && tsmIdentifierMapFileDescriptor.Exists)
            {
                MergeMapFiles(targetBuilder, tsmIdentifierMapFileDescriptor.FullPath, mapFileTargetDirectory);
            }
        }

        #endregion
        #region PrivateMethods
        
        /// <summary>
        /// Only C source, object and library files are passed on; headers and other formats are
        /// skipped. A name ending in the format's extension loses it, so "main.c" under ".\Build\"
        /// becomes ".\Build\main", while names with other endings are added whole.
        /// </summary>
        private static void AddSourceFiles(ArrayList fileNames, ITsmConfiguration tsm, string path, IEnumerable<ICodeFileDescriptor> fileGroups)
        {
            foreach (ICodeFileDescriptor codeFile in fileGroups)
            {
                if (codeFile.FileFormat == CodeFileFormat.CSourceFile || 
                    codeFile.FileFormat == CodeFileFormat.ObjectCodeFile || 
                    codeFile.FileFormat == CodeFileFormat.LibraryFile)
                {
                    string extension = GetFileExtension(codeFile.FileFormat, tsm);

                    if (codeFile.FileFormat == CodeFileFormat.LibraryFile)
                    {
                        // GetFileNameWithoutExtension can return null, so an empty string stands
                        // in to keep StartsWith from throwing.
                        string filename = Path.GetFileNameWithoutExtension(codeFile.Name) ?? string.Empty;
                        // Libraries whose base name starts with "dsfxp", in any case, are never
                        // handed to the parser.
                        if (filename.StartsWith("dsfxp", StringComparison.InvariantCultureIgnoreCase))
                        {
                            continue;
                        }
                    }

                    if (codeFile.Name.EndsWith(extension))
                    {
                        fileNames.Add(path + codeFile.Name.Replace(extension, string.Empty));
                    }
                    else
                    {
                        fileNames.Add(path + codeFile.Name);
                    }
                }
            }
        }

        /// <summary>
        /// A null descriptor counts as nothing to check. Otherwise the file is opened with ReadData
        /// rights and FileShare.Read, and the seek confirms the stream is usable. Any failure
        /// submits a message carrying the encoded path and rethrows the original exception.
        /// </summary>
        private static void AssertFileCanBeRead(IFileDescriptor fileDescriptor)
        {
            if (fileDescriptor == null) return;

            try
            {
                using (FileStream fileStream = new FileStream(fileDescriptor.FullPath, FileMode.Open, FileSystemRights.ReadData, FileShare.Read, 4096, FileOptions.None))
                {
                    fileStream.Seek(0L, SeekOrigin.Begin);
                    fileStream.Close();
                }
            }
            catch (Exception)
            {
                new NoReadFilePermissionOnBuildArtifactMessage(MessageParameter.EncodeFileInformation(fileDescriptor.FullPath)).Submit();
                throw;
            }
        }

        /// <summary>
        /// Renames the file to its .bak name. An older backup is deleted first because File.Move
        /// fails when the destination exists. On any error a map customization message is submitted
        /// and false is returned.
        /// </summary>
        private static bool BackupFile(ITargetBuilder targetBuilder, string filePath)
        {
            try
            {
                string backupFile = filePath + BackupFileExtension;
                if (File.Exists(backupFile))
                {
                    File.Delete(backupFile);
                }

                File.Move(filePath, backupFile);
            }
            catch (Exception)
            {
                new MapFileCustomizationFailedMessage(targetBuilder.ModuleName).Submit();
                return false;
            }

            return true;
        }

        /// <summary>
        /// With code size analysis enabled, the .csi must already exist or the build fails. With it
        /// disabled, a stale .csi is deleted, and a failed delete is logged and rethrown.
        /// </summary>
        private static void CheckCodeSizeInformationFile(ITargetBuilder targetBuilder, string buildDataDirectory)
        {
            if (targetBuilder.CodeAnalysis.EnableCodeSizeAnalysis)
            {
                string codeSizeInformationFile = GetCodeSizeInformationFileName(targetBuilder, buildDataDirectory);
                if (!File.Exists(codeSizeInformationFile))
                {
                    new CodeSizeInformationFileNotFoundMessage().Submit();
                    throw new FileNotFoundException(@"Code Size Information file was not found.", codeSizeInformationFile);
                }

                new CodeSizeInformationGeneratedMessage(codeSizeInformationFile).Submit();
                BuilderCore.Default.WriteLineToOutput("Code Size Information file generated successfully..." + Environment.NewLine, true);
            }
            else
            {
                string codeSizeInformationFile = GetCodeSizeInformationFileName(targetBuilder, buildDataDirectory);
                if (File.Exists(codeSizeInformationFile))
                {
                    try
                    {
                        File.Delete(codeSizeInformationFile);
                    }
                    catch (Exception e)
                    {
                        BuilderCore.Default.WriteLineToOutput(string.Format("Unable to delete file {0}. Reason: {1}", codeSizeInformationFile, e.Message), true);
                        throw;
                    }
                }
            }
        }

        private static string GetCodeSizeInformationFileName(ITargetBuilder targetBuilder, string buildDataDirectory)
        {
            return GetTargetFileName(targetBuilder, CodeSizeInformationFileExtension, buildDataDirectory );
        }

        /// <summary>
        /// Formats not listed in the switch yield an empty string. Library and object extensions
        /// come from the TSM configuration, so they vary by target.
        /// </summary>
        private static string GetFileExtension(CodeFileFormat type, ITsmConfiguration configuration)
        {
            string extension = string.Empty;
            switch (type)
            {
                case CodeFileFormat.PreprocessedSourceFile:
                    extension = ".h";
                    break;
                case CodeFileFormat.CSourceFile:
                    extension = ".c";
                    break;
                case CodeFileFormat.LibraryFile:
                    extension = configuration.LibFileExtension;
                    break;
                case CodeFileFormat.ObjectCodeFile:
                    extension = configuration.ObjFileExtension;
                    break;
            }

            return extension;
        }

        /// <summary>
        /// Normalises the configured map extension to start with a dot: null gives ".", "map" gives
        /// ".map", and ".map" is unchanged.
        /// </summary>
        private static string GetMapFileExtension(ITsmConfiguration tsmConfiguration)
        {
            string mapFileExtension = tsmConfiguration.MapFileExtension ?? string.Empty;
            if (!mapFileExtension.StartsWith("."))
            {
                mapFileExtension = "." + mapFileExtension;
            }

            return mapFileExtension;
        }

        private static string GetSymbolTableFileName(ITargetBuilder targetBuilder, string buildDataDirectory)
        {
            return GetTargetFileName(targetBuilder, SymbolTableFileExtension, buildDataDirectory);
        }

        private static string GetTargetFileName(ITargetBuilder targetBuilder, string fileExtension, string targetDirectory)
        {
            // No dot is inserted between name and extension, so the extension must supply it.
            return Path.Combine(targetDirectory, string.Format(@"{0}{1}", targetBuilder.ModuleName, fileExtension));
        }

        /// <summary>
        /// The code size descriptor is set from the expected .csi path whether or not code size
        /// analysis is enabled.
        /// </summary>
        private static void HandleCodeAnalysisSettings(BuildResult result, ITargetBuilder targetBuilder, string buildDataDirectory)
        {
            result.CodeSizeAnalysisFile = new FileDescriptorBase(GetCodeSizeInformationFileName(targetBuilder, buildDataDirectory));
            if (targetBuilder.CodeAnalysis.EnableCodeCoverageAnalysis)
            {
                // Coverage files are searched for only directly in each directory, not in
                // subdirectories.
                string[] builtFiles = Directory.GetFiles(buildDataDirectory, CodeCoverageFilesSearchPattern);
                if ((builtFiles != null) && builtFiles.Any())
                {
                    foreach (string builtFile in builtFiles)
                    {
                        AppendCustomFile(result, buildDataDirectory, builtFile);
                    }
                }

                // In case of multi-tasking, make sure that each task's build results are returned!
                builtFiles = Directory.GetFiles(targetBuilder.ModuleDir, CodeCoverageFilesSearchPattern);
                if ((builtFiles != null) && builtFiles.Any())
                {
                    foreach (string builtFile in builtFiles)
                    {
                        AppendCustomFile(result, buildDataDirectory, builtFile);
                    }
                }
            }
        }

        /// <summary>
        /// Blank paths are ignored. A path that neither starts with buildDataDirectory nor is
        /// rooted is joined to it, so "MON.sym" with "C:\b" becomes "C:\b\MON.sym". Paths returned
        /// by Directory.GetFiles already include the searched directory.
        /// </summary>
        private static void AppendCustomFile(BuildResult result, string buildDataDirectory, string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath)) return;

            if (!filePath.StartsWith(buildDataDirectory) && !Path.IsPathRooted(filePath))
            {
                filePath = Path.Combine(buildDataDirectory, filePath);
            }

            IFileDescriptor customFile = new FileDescriptorBase(filePath);
            result.CustomFiles.Add(customFile);
        }

        /// <summary>
        /// A null configuration or a compiler other than MSVC adds nothing; for MSVC every .pdb
        /// directly in the build data directory becomes a custom file.
        /// </summary>
        private static void HandleTargetSimulationModule(BuildResult result, ITsmConfiguration tsmConfiguration, string buildDataDirectory)
        {
            if (tsmConfiguration != null)
            {
                if (string.Equals(tsmConfiguration.Compiler, MicrosoftCompilerName, StringComparison.InvariantCultureIgnoreCase))
                {
                    string[] debugSymbols = Directory.GetFiles(buildDataDirectory, MsvcDbgSymbolsSearchPattern);
                    if ((debugSymbols != null) && debugSymbols.Any())
                    {
                        foreach (string debugSymbol in debugSymbols)
                        {
                            AppendCustomFile(result, buildDataDirectory, debugSymbol);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works only when both the header file and the built map file exist. The combined text is
        /// the header with trailing whitespace removed, a "\n", then the original map content. The
        /// original map is backed up before it is overwritten and is restored from that backup if
        /// the write fails.
        /// </summary>
        private static void MergeMapFiles(ITargetBuilder targetBuilder, string customMapFileHeader, string mapFileTargetDirectory)
        {
            string mapFileExtension = GetMapFileExtension(targetBuilder.TsmConfiguration);

            string createdMapFilePath = GetTargetFileName(targetBuilder, mapFileExtension, mapFileTargetDirectory);

            // file with name is not existing
            // do nothing
            if (File.Exists(customMapFileHeader) && File.Exists(createdMapFilePath))
            {
                
                string tsmIdentifierContent = null;
                string mapFileContent = null;

                tsmIdentifierContent =ReadFile(targetBuilder, customMapFileHeader);
                mapFileContent = ReadFile(targetBuilder, createdMapFilePath);
               
                // A null from ReadFile is treated as empty text. A header of "ID=5\r\n\r\n" plus
                // map text "M" yields "ID=5\nM".
                mapFileContent = string.Format("{0}\n{1}", (tsmIdentifierContent ?? String.Empty).TrimEnd(), mapFileContent ?? String.Empty);  

                // If the backup cannot be made, nothing is written, so the original map file stays
                // in place.
                if (!BackupFile(targetBuilder, createdMapFilePath))
                {
                    return;
                }

                if (!SaveFile(targetBuilder, mapFileContent, createdMapFilePath))
                {
                    // Restoring copies the .bak back rather than moving it, so the backup file
                    // remains afterwards.
                    RestoreFileFromBackup(createdMapFilePath);
                }
            }
        }
        
        /// <summary>
        /// Returns the whole file as text, or null after submitting a map customization message if
        /// opening or reading fails. The reader is closed in every case.
        /// </summary>
        private static string ReadFile(ITargetBuilder targetBuilder, string filePath)
        {
            StreamReader fileReader = null;
            string content;
            try
            {
                fileReader = new StreamReader(filePath);
                content = fileReader.ReadToEnd();
            }
            catch (Exception )
            {
                new MapFileCustomizationFailedMessage(targetBuilder.ModuleName).Submit();
                return null;
            }
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                }
                fileReader = null;
            }

            return content;
        }

        /// <summary>
        /// Deletes the current file, if any, and copies the backup over it. Any failure, including
        /// a missing .bak, yields false without a message.
        /// </summary>
        private static bool RestoreFileFromBackup(string createdMapFilePath)
        {
            try
            {
                string backupFile = createdMapFilePath + BackupFileExtension;
                if (File.Exists(createdMapFilePath))
                {
                    File.Delete(createdMapFilePath);
                }
                File.Copy(backupFile, createdMapFilePath);
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites the file rather than appending, writing with Encoding.Default, while ReadFile
        /// uses StreamReader's default encoding detection. WriteLine adds a trailing newline. Flush
        /// and Close run in the finally block after the return value is chosen.
        /// </summary>
        private static bool SaveFile(ITargetBuilder targetBuilder, string content, string filePath)
        {
            StreamWriter fileWriter = null;
            try
            {
                fileWriter = new StreamWriter(filePath, false, Encoding.Default);
                fileWriter.WriteLine(content);
                return true;
            }
            catch (Exception )
            {
                new MapFileCustomizationFailedMessage(targetBuilder.ModuleName).Submit();
                return false;
            } 
            finally
            {
                if (fileWriter != null)
                {
                    fileWriter.Flush();
                    fileWriter.Close();
                }

                fileWriter = null;
            }
        }
        #endregion
    }
}
