/*
 * Collects the messages and warning and error counts of one import or export run. Result is
 * derived from the counts on every read, with errors taking precedence over warnings. Callers set
 * the counts themselves; they are never computed from Messages.
 */
using System.Collections.Generic;

using torneTec.CmnEcuConfigBaseServices.Messages;

namespace torneTec.CmnEcuConfigBaseServices
{
  public class ImportExportResult
  {
    private List<IMessage> messages;

    private uint warnings;

    private uint errors;

    public ImportExportResult()
    {
      Clear();
    }

    /// <summary>
    /// Replaces the list instead of emptying it, so a list obtained earlier from Messages keeps its
    /// old entries.
    /// </summary>
    public void Clear()
    {
      messages = new List<IMessage>();
      warnings = 0;
      errors = 0;
    }
    
    /// <summary>
    /// For example, 3 warnings and 1 error give Error, 3 warnings and 0 errors give Warning, and
    /// zero of both gives Ok.
    /// </summary>
    private EnumImportExportResult GetResult()
    {
      if (errors > 0)
      {
        return EnumImportExportResult.Error;
      }
      if (warnings > 0)
      {
        return EnumImportExportResult.Warning;
      }
      return EnumImportExportResult.Ok;
    }

    public EnumImportExportResult Result
    {
      get { return GetResult(); }
    }


    public uint Warnings
    {
      get
      {
        return warnings;
      }
      set
      {
        warnings = value;
      }
    }

    public uint Errors
    {
      get
      {
        return errors;
      }
      set
      {
        errors = value;
      }
    }

    public List<IMessage> Messages
    {
      get
      {
        return messages;
      }
      set
      {
        messages = value;
      }
    }
  }
}
