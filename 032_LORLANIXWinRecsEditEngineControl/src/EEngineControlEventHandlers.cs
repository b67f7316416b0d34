/*
 * Delegate signatures the edit-engine controls raise: action clicks, create, delete and select
 * notifications with argument objects, condition criteria and state changes, new field lists,
 * requests to show field, logical or user-lock editors by module and record ID, and look-up
 * selections that carry the system value, the selected value and the user description.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public delegate void EEngineActionClickEvent(eEEngineActionType action);

    public delegate void EditEngineCreateEvent(object sender, EditEngineCreateEventArgs e);

    public delegate void EditEngineDeleteEvent(object sender, EditEngineDeleteEventArgs e);

    public delegate void EEngineConditionSelectEvent(string criteria);

    public delegate void EMTNewFieldListEvent(cFields fields);

    public delegate void EditEngineSelectEvent(object sender, EditEngineSelectEventArgs e);

    public delegate void EEngineConditionStateChangedEvent(eRecordState state);

    public delegate void EditEngineShowFieldEditorEvent(eModuleID moduleID, long recordID);

    public delegate void EditEngineShowLogicalEditorEvent(eModuleID moduleID, long recordID);

    public delegate void EditEngineShowUserLockListEvent(long recordID); 

    public delegate void EELookUpFindResultsSelectedEvent(string systemValue, string selectedValue, string userDescription);

    public delegate void EELogicalShowUserLockListEvent(long recordID);

    public delegate void EEFieldShowUserLockListEvent(long recordID);
}
