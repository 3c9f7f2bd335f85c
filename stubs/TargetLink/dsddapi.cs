// Stand-in for TargetLink's Data Dictionary API (dsddapi) as the C++/CLI container import/export handler (002) sees
// it: object handles in native structs, properties and children of DD objects, and the DD message stack. It works
// on the data dictionary held in memory (DataDictionary.Current). Written from 002's calls; it is not TargetLink's
// code.
using System;
using System.Runtime.InteropServices;
using torneTec.TargetLink;
using torneTec.TargetLink.SWContainerImportExportHandler;

/// <summary>
/// The functions and structures of the Data Dictionary API.
/// </summary>
internal static unsafe class dsddapi
{
    #region Error codes

    /// <summary>Returned when the call succeeded.</summary>
    public const ushort DSDD_SUCCESS = 0;

    /// <summary>Returned when the object, child or property asked for does not exist.</summary>
    public const ushort DSDD_ERROR_NOT_FOUND = 1;

    #endregion

    #region Structures

    /// <summary>
    /// A DD object as the API hands it out: its handle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DSCDDObject
    {
        /// <summary>The handle of the object.</summary>
        public uint hDDObject;
    }

    /// <summary>
    /// The base part of every typed DD object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DSCDDBase
    {
        /// <summary>The handle of the object.</summary>
        public uint hDDObject;
    }

    /// <summary>
    /// A container catalog of /SubjectArea/ContainerExchange.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DSCDDCatalog
    {
        /// <summary>The base part.</summary>
        public DSCDDBase DSCDDBase;
    }

    /// <summary>
    /// An entry (one file) of a container catalog.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DSCDDCatalogEntry
    {
        /// <summary>The base part.</summary>
        public DSCDDBase DSCDDBase;
    }

    /// <summary>
    /// Suppresses the DD messages while it lives; showing it releases the messages held back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DdCResetMessageList
    {
        /// <summary>Where this suppression started in the held-back messages.</summary>
        public int FirstHeldMessage;
    }

    #endregion

    #region Memory

    /// <summary>
    /// Allocates native memory.
    /// </summary>
    /// <param name="size">The size in bytes.</param>
    /// <returns>The memory.</returns>
    public static void* operator_new(uint size)
    {
        return Marshal.AllocHGlobal((int)size).ToPointer();
    }

    /// <summary>
    /// Frees native memory allocated by <see cref="operator_new"/>.
    /// </summary>
    /// <param name="memory">The memory.</param>
    public static void operator_delete(void* memory)
    {
        Marshal.FreeHGlobal((IntPtr)memory);
    }

    #endregion

    #region Objects and properties

    /// <summary>
    /// Gets the object at a DD path.
    /// </summary>
    /// <param name="path">The DD path.</param>
    /// <param name="ddObject">Receives the object.</param>
    /// <returns>An error code.</returns>
    public static ushort GetObject(string path, DSCDDBase* ddObject)
    {
        DdObject found = DataDictionary.Current.Find(path);
        if (found == null)
        {
            return DSDD_ERROR_NOT_FOUND;
        }
        ddObject->hDDObject = found.Handle;
        return DSDD_SUCCESS;
    }

    /// <summary>
    /// Gets the number of children of an object.
    /// </summary>
    /// <param name="ddObject">The object.</param>
    /// <returns>The number of children, 0 if the object is not valid.</returns>
    public static int GetNumberOfChildren(ref DSCDDBase ddObject)
    {
        DdObject found = DataDictionary.Current.FromHandle(ddObject.hDDObject);
        return found == null ? 0 : found.Children.Count;
    }

    /// <summary>
    /// Gets a child of an object.
    /// </summary>
    /// <param name="ddObject">The object.</param>
    /// <param name="index">The index of the child.</param>
    /// <param name="child">Receives the child.</param>
    /// <returns>An error code.</returns>
    public static ushort GetChild(ref DSCDDBase ddObject, int index, DSCDDBase* child)
    {
        DdObject found = DataDictionary.Current.FromHandle(ddObject.hDDObject);
        if (found == null || index < 0 || index >= found.Children.Count)
        {
            return DSDD_ERROR_NOT_FOUND;
        }
        child->hDDObject = found.Children[index].Handle;
        return DSDD_SUCCESS;
    }

    /// <summary>
    /// Gets the value of a property of an object.
    /// </summary>
    /// <param name="ddObject">The object.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="value">Receives the value, null if there is none.</param>
    /// <returns>An error code.</returns>
    public static ushort GetPropertyValue(ref DSCDDBase ddObject, string propertyName, out string value)
    {
        value = null;
        DdObject found = DataDictionary.Current.FromHandle(ddObject.hDDObject);
        return found != null && found.Properties.TryGetValue(propertyName, out value) ? DSDD_SUCCESS : DSDD_ERROR_NOT_FOUND;
    }

    /// <summary>
    /// Gets the DD file of the current workspace.
    /// </summary>
    /// <returns>The path of the DD file, null if the workspace has none.</returns>
    public static string GetDdFileName()
    {
        return DataDictionary.Current.FilePath;
    }

    #endregion

    #region Messages

    /// <summary>
    /// Puts a message on the DD message stack.
    /// </summary>
    /// <param name="hObj">The handle of the object the message is about, 0xffffffff for none.</param>
    /// <param name="type">The kind of the message.</param>
    /// <param name="code">The message number.</param>
    /// <param name="title">The title (ANSI).</param>
    /// <param name="text">The text (ANSI).</param>
    /// <param name="objectType">The kind of object the message is about.</param>
    /// <param name="file">The source file that reports (0 for none).</param>
    /// <param name="line">The source line that reports (-1 for none).</param>
    public static void DdC_Set_Message(uint hObj, DDMsgType type, ushort code, sbyte* title, sbyte* text, DDMsgObjectType objectType, int file, int line)
    {
        DdObject about = DataDictionary.Current.FromHandle(hObj);
        string message = type.ToString().Replace("DDMSG_", string.Empty) + " #" + code.ToString("X4") + " " + new string(title) + ": " + new string(text);
        DataDictionary.Current.AddMessage(about == null ? message : message + " (" + about.Path + ")");
    }

    /// <summary>
    /// Constructs a reset message list in place: the DD messages are held back from now on.
    /// </summary>
    /// <param name="list">The memory of the list.</param>
    /// <returns>The list.</returns>
    public static DdCResetMessageList* DdC_New_DdCResetMessageList(DdCResetMessageList* list)
    {
        list->FirstHeldMessage = DataDictionary.Current.SuppressMessages();
        return list;
    }

    /// <summary>
    /// Ends the suppression of a reset message list and shows the messages held back since it was made.
    /// </summary>
    /// <param name="list">The list.</param>
    public static void DdC_Show_Messages(DdCResetMessageList* list)
    {
        DataDictionary.Current.ShowMessages(list->FirstHeldMessage);
    }

    #endregion
}
