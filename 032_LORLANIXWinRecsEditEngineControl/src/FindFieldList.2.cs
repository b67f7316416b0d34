/*
 * Delegates that report a field chosen in a find list, or the choice cleared.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public delegate void FindFieldListSelectEvent(IField field);

    public delegate void FindFieldListDeselectEvent();
}
