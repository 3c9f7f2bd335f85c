/*
 * Resolves and converts file-system paths relative to the running application. The application
 * root and the assembly folder are worked out on first access and then cached in static fields.
 * ApplicationRoot is the parent of the executable's folder, and BswPluginDir and
 * ConvertToDefaultAbsolutePath both build on it. ConvertToAbsolutePath joins a path to a base only
 * when the path starts with a relative marker. ConvertToRelativePath works the other way, walking
 * back from a base folder by counting the leading segments the two paths share.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace torneTec.CmnEcuConfigBaseServices
{
  public class FileHelper
  {
    /// <summary>
    /// Cached result of ApplicationRoot; an empty value means it has not been computed yet.
    /// </summary>
    private static string applicationRoot = string.Empty;

    /// <summary>
    /// Cached result of AssemblyDir; an empty value means it has not been computed yet.
    /// </summary>
    private static string assemblyDir = string.Empty;

    private static string bswPluginDir = string.Empty;

    public FileHelper()
    {
    }

    public static string GetAssemblyDir()
    {
      string codeBase = typeof(FileHelper).Assembly.CodeBase;
      codeBase = new Uri(codeBase).LocalPath;
      codeBase = Path.GetDirectoryName(codeBase);
      return codeBase;
    }

    public static string ConvertToDefaultAbsolutePath(string relativePathToConvert)
    {
      return ConvertToAbsolutePath(ApplicationRoot, relativePathToConvert);
    }

    public static string ConvertToAbsolutePath(string absoluteMainPath, string relativePathToConvert)
    {
      // Both inputs are normalised to backslashes so the prefix checks below match either
      // separator style. The trailing separator is dropped so the join below does not double it.
      absoluteMainPath = absoluteMainPath.Replace("/", "\\");
      if (absoluteMainPath.EndsWith("\\"))
      {
        absoluteMainPath = absoluteMainPath.Remove(absoluteMainPath.Length - 1, 1);
      }
      relativePathToConvert = relativePathToConvert.Replace("/", "\\");
      // Paths without a leading ".\" or "..\" are returned as given, apart from separator
      // conversion, so absolute paths and bare names are never joined to the base.
      if (!relativePathToConvert.StartsWith("..\\") && !relativePathToConvert.StartsWith(".\\"))
      {
        return relativePathToConvert.Replace('\\', Path.DirectorySeparatorChar);
      }
      if (relativePathToConvert.StartsWith(".\\"))
      {
        // Only ".\" is stripped and ".." steps are left in place, so base "C:/App/" with
        // "../cfg/a.xml" gives "C:\App\..\cfg\a.xml" on Windows.
        relativePathToConvert = relativePathToConvert.Remove(0, 2);
      }
      return string.Concat(absoluteMainPath, Path.DirectorySeparatorChar, relativePathToConvert).Replace('\\', Path.DirectorySeparatorChar);
    }

    public static string ConvertToRelativePath(string mainDirPath, string absoluteFilePath)
    {
      // Outer separators are trimmed so they produce no empty first or last segment. Splitting
      // uses only the platform separator.
      string[] mainParts = mainDirPath.Trim(new char[] { Path.DirectorySeparatorChar }).Split(new char[] { Path.DirectorySeparatorChar });
      string[] fileParts = absoluteFilePath.Trim(new char[] { Path.DirectorySeparatorChar }).Split(new char[] { Path.DirectorySeparatorChar });

      int commonCount = 0;
      // Segments are compared case-insensitively up to the shorter length; commonCount ends as the
      // number of equal leading segments.
      for (int i = 0; i < Math.Min(mainParts.Length, fileParts.Length); i++)
      {
        if (!mainParts[i].ToLower().Equals(fileParts[i].ToLower()))
        {
          break;
        }
        commonCount++;
      }

      // With no shared first segment, such as a different drive, the absolute path is returned
      // unchanged.
      if (commonCount == 0)
      {
        return absoluteFilePath;
      }

      string relativePath = string.Empty;
      // One ".." is emitted for each base segment past the common part, joined by the platform
      // separator.
      for (int i = commonCount; i < mainParts.Length; i++)
      {
        if (i > commonCount)
        {
          relativePath = string.Concat(relativePath, Path.DirectorySeparatorChar);
        }
        relativePath += "..";
      }

      if (relativePath.Length == 0)
      {
        relativePath = ".";
      }

      // Remaining file segments are appended with "/". For example, base "C:\A\B" and file
      // "C:\A\C\f.txt" share 2 segments and give "../C/f.txt".
      for (int i = commonCount; i < fileParts.Length; i++)
      {
        relativePath += "/";
        relativePath += fileParts[i];
      }
      return relativePath;
    }

    public static string ApplicationRoot
    {
      get
      {
        if (string.IsNullOrEmpty(applicationRoot))
        {
          // The root is the parent of the folder that holds the executable, so an executable in
          // C:\Tool\bin gives C:\Tool.
          string executablePath = Application.ExecutablePath;
          FileInfo executableInfo = new FileInfo(executablePath);
          applicationRoot = executableInfo.Directory.Parent.FullName;
        }
        return applicationRoot;
      }
    }

    public static string AssemblyDir
    {
      get
      {
        if (string.IsNullOrEmpty(assemblyDir))
        {
          assemblyDir = GetAssemblyDir();
        }
        return assemblyDir;
      }
    }

    public static string BswPluginDir
    {
      get
      {
        // Built from ApplicationRoot on every read, giving a BswPlugins folder under the root.
        return string.Concat(ApplicationRoot, Path.DirectorySeparatorChar, "BswPlugins");
      }
    }
  }
}
