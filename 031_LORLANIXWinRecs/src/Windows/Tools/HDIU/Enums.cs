/*
 * Names the HDIU file formats and permission levels; their unset defaults are CMG and Full.
 */
namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    public enum FileFormats
    {
        CMG,
        CACS,
        HIG,
        CACSON,
        UNKNOWN
    }

    internal enum PermissionState
    {
        Full,
        Partial,
        None
    }
}
