/*
 * Holds one container's data for export: file entries grouped into lists by their ABlockKind, plus
 * a catalog file name, Uuid and Path that start as empty strings. SwcContainerExport turns each
 * non-empty group into one ablock of a catalog.
 */
using System.Collections.Generic;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
  internal class DdCContainerEntry
  {
    public string SubsystemName { get; set; }

    public string Category { get; set; }

    public string FilePath { get; set; }

    public string ABlockKind { get; set; }

    public string MimeTypeSuffix { get; set; }
  }

  internal class DdCContainer
  {
    public DdCContainer()
    {
    }

    /// <summary>
    /// Creates the list for an ABlockKind the first time it is seen, so entries of the same kind
    /// share one list in the order they were added. A null ABlockKind makes the dictionary throw.
    /// </summary>
    public void AddContainerEntry(DdCContainerEntry Entry)
    {
      string ablockName = Entry.ABlockKind;

      //Add the container entry to map
      if (m_FilesByAblock.ContainsKey(ablockName) == false)
      {
        m_FilesByAblock.Add(ablockName, new List<DdCContainerEntry>());
      }
      m_FilesByAblock[ablockName].Add(Entry);
    }

    private Dictionary<string, List<DdCContainerEntry>> m_FilesByAblock = new Dictionary<string,List<DdCContainerEntry>>();

    /// <summary>
    /// Returns the live dictionary rather than a copy, so callers can change the groups.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, List<DdCContainerEntry>> FilesByAblockKind
    {
      get { return m_FilesByAblock; }
    }

    /// <summary>
    /// The export uses this value as the catalog short name without its extension, and in batch
    /// mode as the file name inside the container set's directory.
    /// </summary>
    public string CatalogFileName
    {
        get 
        {
            return m_CatalogeFileName;
        }
        set
        {
            m_CatalogeFileName = value;
        }
    }

    private string m_CatalogeFileName = string.Empty;

    public string Uuid
    {
        get
        {
            return m_Uuid;
        }
        set
        {
            m_Uuid = value;
        }
    }

    private string m_Uuid = string.Empty;

    public string Path
    {
        get
        {
            return m_Path;
        }
        set
        {
            m_Path = value;
        }
    }

    private string m_Path = string.Empty;

  }
}
