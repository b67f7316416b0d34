/*
 * Delegates for choosing a field with its header, and for a multi-list selection that answers with
 * a bool.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public delegate void EditEngineFieldSelectEvent(string fieldKey, string header);

    public delegate bool EditEngineMultiListSelectEvent(string fieldKey);
}
