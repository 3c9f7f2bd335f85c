namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// The kind of object a Data Dictionary message is about.
    /// </summary>
    internal enum DDMsgObjectType
    {
        /// <summary>
        /// The message is about no particular kind of object.
        /// </summary>
        eObjNone = 0
    }
}
