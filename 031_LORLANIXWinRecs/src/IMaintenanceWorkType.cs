/*
 * Defines the frame around maintenance work areas. Build sets it up, and FillMaintenanceSettings
 * and KeepSettings move settings in and out. ShowMenuItem, ShowToolItem and UnlockToolItem toggle
 * single menu and toolbar entries, each chosen by an enum value.
 */
namespace LORLANIX.WinRecs;

public interface IMaintenanceWorkType
{
	event MaintenanceTerminateEventHandler MaintenanceTerminate;

	eMaintenanceWorkType WorkType  {get;}
	string               FormCaption   {get;}

	void Build();
	void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings);
	void KeepSettings();
	void SelectDefault();
	void ShowMenuItem  (eMaintenanceMenu   maintenanceMenu  , bool show  );
	void ShowToolItem  (eMaintenanceAction maintenanceAction, bool show  );
	void UnlockToolItem(eMaintenanceAction maintenanceAction, bool unlock);
	void UpdateLabel(string label);
	bool CheckUpdated();
}
