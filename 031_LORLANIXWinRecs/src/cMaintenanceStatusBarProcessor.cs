namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Held by MaintenanceWorkArea for its status bar (ssbStatus); the work area sets nothing on it yet.
    /// </summary>
    internal class cMaintenanceStatusBarProcessor
    {
    }
}
