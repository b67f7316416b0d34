namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// The "Z" variant of MaintenanceInputBox named by MaintenanceInputFocusEventZ (_Common.cs); it adds nothing.
    /// </summary>
    public class MaintenanceInputBoxZ : MaintenanceInputBox
    {
    }
}
