/*
 * Actions that an edit-engine action click can report.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    public enum eEEngineActionType
    {
        Insert,
        Edit,
        Keep,
        Cancel,
        Remove
    }
}
