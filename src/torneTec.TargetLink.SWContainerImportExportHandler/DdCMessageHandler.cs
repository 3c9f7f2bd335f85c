/*
 * Collects messages from container import and export in one shared instance and passes them to the
 * native Data Dictionary message stack through dsddapi. Despite their names, the throw methods
 * raise no exceptions. Each of them except throwNoteOnSuccess builds a DdCMessage, queues it and
 * raises m_ErrorStatus, and none of them lowers it, so the status holds the worst event since the
 * instance was created. suppressDdMessages creates a native reset-message list, which
 * allowDdMessages, dumpMessagesToDdMessageStack or Dispose later show and delete. Callers read
 * isErrorStatusErrorOrFatal for their result, and Shutdown discards the instance so the next
 * Instance call starts with a SUCCESS status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
  /// <summary>
  /// These values go to DdC_Set_Message as they are. They do not follow severity (SUCCESS is 2,
  /// WARNING is 3), so the handler compares statuses only by equality, never with &lt; or &gt;.
  /// </summary>
  internal enum DDMsgType
  {
    DDMSG_INFORMATION = 0,
    DDMSG_FAILURE = 1,
    DDMSG_SUCCESS = 2,
    DDMSG_WARNING = 3,
    DDMSG_FATAL = 4
  }

  /// <summary>
  /// The defaults stay in force for every field a throw method leaves unset. For example, every
  /// message keeps the default title, and throwLicenseError folds its title into the text instead.
  /// </summary>
  internal class DdCMessage
  {
    public DdCMessage()
    {
      m_iMessageCode = 99999;
      m_sText = "";
      m_sTitle = "SWC Container Import/Export";
      m_hObject = 0xffffffff;
      m_eObjectType = 0;
      m_eMessageType = DDMsgType.DDMSG_INFORMATION;
    }

    private DDMsgType m_eMessageType;
    public DDMsgType MessageType
    { 
      get { return m_eMessageType; }
      set { m_eMessageType = value; }
    }

    private int m_iMessageCode;
    /// <summary>
    /// dumpMessagesToDdMessageStack sends this value cast to UInt16, so only the low 16 bits
    /// arrive. The default 99999 becomes 34463.
    /// </summary>
    public int ErrorCode
    {
      get { return m_iMessageCode; }
      set { m_iMessageCode = value; }
    }

    private string m_sText;
    public string MessageText
    {
      get { return m_sText; }
      set { m_sText = value; }
    }

    private UInt32 m_hObject;
    public UInt32 ObjectHandle
    {
      get { return m_hObject; }
      set { m_hObject = value; }
    }

    private string m_sTitle;
    public string MessageTitle
    {
      get { return m_sTitle; }
      set { m_sTitle = value; }
    }

    private DDMsgObjectType m_eObjectType;
    public DDMsgObjectType MessageObjectType
    {
      get { return m_eObjectType; }
      set { m_eObjectType = value; }
    }
  }

  internal partial class DdCMessageHandler : IDisposable
  {

    public static DdCMessageHandler Instance
    {
      get
      {
        if (s_Instance == null)
        {
          s_Instance = new DdCMessageHandler();
        }

        return s_Instance;
      }
    }

    /// <summary>
    /// Dispose shows and deletes any pending reset-message list. Queued messages that were never
    /// dumped are dropped along with the old instance.
    /// </summary>
    public static void Shutdown()
    {
      if (s_Instance != null)
        s_Instance.Dispose();

      s_Instance = null;
    }

    /// <summary>
    /// The suppression is ended first, by handing the reset list to DdC_Show_Messages and deleting
    /// it. Then each queued message is copied into unmanaged ANSI strings, sent with its handle,
    /// type, truncated code and object type, and the strings are freed. Clearing the list at the
    /// end keeps a second call from sending the same messages again. m_ErrorStatus is not reset, so
    /// the caller's result still reflects the dumped errors.
    /// </summary>
    public unsafe void dumpMessagesToDdMessageStack()
    {
      unsafe
      {
        if (m_pResetMessageList != null)
        {
          dsddapi.DdCResetMessageList* temp = m_pResetMessageList;
          dsddapi.DdC_Show_Messages(temp);
          dsddapi.operator_delete(temp);
          m_pResetMessageList = null;
        }
      }

      foreach (DdCMessage message in m_MessageList)
      {
        IntPtr ptr = Marshal.StringToHGlobalAnsi(message.MessageText);
        sbyte* pMsgText = (sbyte*)ptr.ToPointer();

        IntPtr ptr2 = Marshal.StringToHGlobalAnsi(message.MessageTitle);
        sbyte* pMsgTitle = (sbyte*)ptr2.ToPointer();

        dsddapi.DdC_Set_Message(message.ObjectHandle, message.MessageType, (UInt16)message.ErrorCode, pMsgTitle, pMsgText, message.MessageObjectType, 0, -1);
        
        // Free unmanaged resources
        Marshal.FreeHGlobal((IntPtr)pMsgText);
        Marshal.FreeHGlobal((IntPtr)pMsgTitle);
      }

      m_MessageList.Clear();
    }

    /// <summary>
    /// Queues a prebuilt message without touching m_ErrorStatus, so a caller adding a failure this
    /// way does not change the overall result. A null message is ignored.
    /// </summary>
    public void addMessage(DdCMessage Message)
    {
      if (Message != null)
      {
        m_MessageList.Add(Message);
      }  
    }

    /// <summary>
    /// The list is created only when none exists, so repeated calls keep the first one. The raw
    /// block from operator_new is constructed in place by DdC_New_DdCResetMessageList. If that
    /// throws, the block is deleted and the exception rethrown with the field still null. A null
    /// block also leaves the field null.
    /// </summary>
    public void suppressDdMessages()
    {
      unsafe
      {
        if (m_pResetMessageList == null)
        {
          dsddapi.DdCResetMessageList* newEntry = (dsddapi.DdCResetMessageList*)dsddapi.operator_new(4);
          try
          {
            // use placement new operator
            if (newEntry != null)
            {
                    m_pResetMessageList = dsddapi.DdC_New_DdCResetMessageList(newEntry);
            }
            else
              m_pResetMessageList = null;
          }
          catch
          {
            dsddapi.operator_delete(newEntry);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Does nothing when no suppression is active. Nulling the field lets a later
    /// suppressDdMessages create a new list. SwcContainerImport.doImport calls this before it
    /// starts.
    /// </summary>
    public void allowDdMessages()
    {
      unsafe
      {
        if (m_pResetMessageList != null)
        {
          dsddapi.DdCResetMessageList* temp = m_pResetMessageList;
          dsddapi.DdC_Show_Messages(temp);
          dsddapi.operator_delete(temp);
          m_pResetMessageList = null;
        }
      }
    }

    /// <summary>
    /// The title and the text are joined into the message text, so "License" and "not found" give
    /// "License: not found".
    /// </summary>
    public void throwLicenseError(string MessageTitle , string MessageText)
    {
      DdCMessage message = new DdCMessage();
      message.ErrorCode = 0x2104;
      message.MessageText = MessageTitle + ": " + MessageText;
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    /// <summary>
    /// Ex.ToString() puts the exception type, message and stack trace into the text. The status is
    /// set to FATAL unconditionally because nothing ranks higher. Import and export route every
    /// exception from their main try block here.
    /// </summary>
    public void throwExceptionError(Exception Ex)
    {
      DdCMessage message = new DdCMessage();

      message.ErrorCode = 0x2105;
      message.MessageText = "Unknown error occurred during container import/export: " + Ex.ToString();
      message.MessageType = DDMsgType.DDMSG_FATAL;
      m_ErrorStatus = DDMsgType.DDMSG_FATAL;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    public void throwAutosarImportError()
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "The AUTOSAR files could not be imported.";
      message.MessageObjectType = 0;
      message.ErrorCode = 0x2103;
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    public void throwUnsupportedExportOptionError(string Optionname)
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "The option " + Optionname + " is not supported for container export.";
      message.MessageObjectType = 0;
      message.ErrorCode = 0x2106;
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    public void throwUnsupportedImportOptionError(string Optionname)
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "The option " + Optionname + " is not supported for container import.";
      message.MessageObjectType = 0;
      message.ErrorCode = 0x2107;
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    public void throwMissingContainersError()
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "The option 'container' was not set. This is necessary for container export.";
      message.MessageObjectType = 0;
      message.ErrorCode = 0x2108;
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }
                
    public void throwMissingSourceCatalogFileError()
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "The File property is not set.";
      message.MessageObjectType = 0;
      message.ErrorCode = 0x2109;
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    public void throwSourceCatalogFileDoesNotExistError()
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "The source catalog file specified by the File option does not exist. " +
                            "To perform container import in batch mode, you must specify a valid source catalog file.";
      message.MessageObjectType = 0;
      message.ErrorCode = 0x210a;
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    public void throwInstallationError(string NameOfAssemblyThatCoundNotBeLoaded)
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "Assembly " + NameOfAssemblyThatCoundNotBeLoaded + " could not be loaded. Check your installation.";
      message.MessageObjectType = 0;
      message.ErrorCode = 0x210b;
      message.MessageType = DDMsgType.DDMSG_FATAL;
      m_ErrorStatus = DDMsgType.DDMSG_FATAL;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    /// <summary>
    /// WARNING is set only while no FAILURE or FATAL has been recorded, so a later warning never
    /// hides an earlier error. A warning alone still counts as success for
    /// isErrorStatusErrorOrFatal.
    /// </summary>
    public void throwContainerDoesNotExistWarning(string ContainerName)
    {
      DdCMessage message = new DdCMessage();
      message.MessageText = "The following container does not exist in the Data Dictionary and cannot be exported: " + ContainerName;
      message.MessageObjectType = 0;
      message.ErrorCode = 0x210c;
      message.MessageType = DDMsgType.DDMSG_WARNING;

      if(m_ErrorStatus != DDMsgType.DDMSG_FATAL && m_ErrorStatus != DDMsgType.DDMSG_FAILURE)
        m_ErrorStatus = DDMsgType.DDMSG_WARNING;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    /// <summary>
    /// The file names are joined with ", ", so a.xml and b.xml give "...created/updated: a.xml,
    /// b.xml". The SUCCESS type leaves m_ErrorStatus unchanged, so an earlier failure still
    /// applies.
    /// </summary>
    public void throwNoteOnSuccess(string ContainerSetFile, IEnumerable<string> ListOfContainer)
    {
      DdCMessage message = new DdCMessage();
      message.ErrorCode = 0x210d;
      message.MessageText = "The container set file " + ContainerSetFile + " was created/updated. The following catalog files were created/updated: ";
      message.MessageText += string.Join(", ", ListOfContainer);
      message.MessageType = DDMsgType.DDMSG_SUCCESS;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }
    
    /// <summary>
    /// Each missing option goes on its own line below the header. setErrorStatus applies the same
    /// rule that keeps FATAL as the inline checks elsewhere.
    /// </summary>
    public void throwMandatoryVEcuOptionsMissingError(IEnumerable<string> missingOptions)
    {
      DdCMessage message = new DdCMessage();
      message.ErrorCode = 0x210e;
      message.MessageText = "The following options are mandatory for the export of V-ECU implementation containers, but are not specified:\n";
      message.MessageText += string.Join("\n", missingOptions);
      setErrorStatus(DDMsgType.DDMSG_FAILURE);
      message.MessageType = DDMsgType.DDMSG_FAILURE; 

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    public void throwUnexpectedContainerTypeError(string optionValue, IEnumerable<string> supportedValues)
    {
      DdCMessage message = new DdCMessage();
      message.ErrorCode = 0x210f;
      message.MessageText = "The value '" + optionValue + "' is not supported for the 'ContainerType' option. Supported values:\n";
      message.MessageText += string.Join("\n", supportedValues);
      setErrorStatus(DDMsgType.DDMSG_FAILURE);
      message.MessageType = DDMsgType.DDMSG_FAILURE;

      if (message != null)
      {
        m_MessageList.Add(message);
      }
    }

    /// <summary>
    /// Forwards each raw message in enumeration order. An empty sequence adds nothing.
    /// </summary>
    public void handleContainerAPIMessages(IEnumerable<torneTec.SystemDesk.ContainerManager.ContainerApi.Messages.IRawMessage> ContainerAPIMessages)
    {
      foreach (torneTec.SystemDesk.ContainerManager.ContainerApi.Messages.IRawMessage message in ContainerAPIMessages)
      {
        handleContainerAPIMessage(message);
      }
    }

    public DDMsgType getErrorStatus()
    {
      return m_ErrorStatus;
    }

    /// <summary>
    /// Only FAILURE and FATAL count. SUCCESS, WARNING and INFORMATION mean success. U1 marshals the
    /// bool as a single byte for native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool isErrorStatusErrorOrFatal()
    {
      return m_ErrorStatus == DDMsgType.DDMSG_FATAL || m_ErrorStatus == DDMsgType.DDMSG_FAILURE;
    }

    private void releaseResetMessageList()
    {
      unsafe
      {
        if (m_pResetMessageList != null)
        {
          dsddapi.DdCResetMessageList* temp = m_pResetMessageList;
          dsddapi.DdC_Show_Messages(temp);
          dsddapi.operator_delete(temp);
        }
      }
    }

    /// <summary>
    /// Raises the status only toward higher severity, in the order FATAL over FAILURE over WARNING,
    /// and ignores INFORMATION and SUCCESS. For example, WARNING plus FAILURE gives FAILURE, and
    /// FATAL plus FAILURE stays FATAL.
    /// </summary>
    private void setErrorStatus(DDMsgType Severity)
    {
      if (Severity == DDMsgType.DDMSG_FATAL)
        m_ErrorStatus = DDMsgType.DDMSG_FATAL; // most severe status
      else if (Severity == DDMsgType.DDMSG_FAILURE)
      {
        if (m_ErrorStatus != DDMsgType.DDMSG_FATAL)
          m_ErrorStatus = DDMsgType.DDMSG_FAILURE; // second most severe status
      }
      else if (Severity == DDMsgType.DDMSG_WARNING)
      {
        // set warning only if no error has been occured
        if (m_ErrorStatus != DDMsgType.DDMSG_FATAL && m_ErrorStatus != DDMsgType.DDMSG_FAILURE)
          m_ErrorStatus = DDMsgType.DDMSG_WARNING;
      }
    }

      private static DdCMessageHandler s_Instance = null;


    //______________________________
    // Member Variables

    private unsafe dsddapi.DdCResetMessageList* m_pResetMessageList;
    private List<DdCMessage> m_MessageList = null;
    /// <summary>
    /// Starts at SUCCESS. Import and export read it at the end to decide their return value.
    /// </summary>
    private DDMsgType m_ErrorStatus = DDMsgType.DDMSG_SUCCESS;

    //______________________________
    // Interface Methods: IDisposable

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool noDestruct)
    {
      if (noDestruct)
      {
        releaseResetMessageList();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    //______________________________

  }
}
