namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// How an NV RAM data block is managed. (No values are used by the program.)
    /// </summary>
    public enum BlockManagementType
    {
    }
}
