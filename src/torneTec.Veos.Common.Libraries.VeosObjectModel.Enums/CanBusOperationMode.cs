namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Enums
{
    /// <summary>
    /// The operation mode of a CAN bus controller. (No values are used by the program.)
    /// </summary>
    public enum CanBusOperationMode
    {
    }
}
