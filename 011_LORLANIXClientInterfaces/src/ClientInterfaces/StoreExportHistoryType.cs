/*
 * On or off switch for storing export history; Disabled is the zero default.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum StoreExportHistoryType
    {
        Disabled = 0,
        Enabled = 1,
    }
}
