/*
 * Names the data acquisition variant that the variable description's file extension selects.
 */
namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    public enum DaqType
    {
        DsDaq,
        DsXcp,
        NoDaq
    }
}
