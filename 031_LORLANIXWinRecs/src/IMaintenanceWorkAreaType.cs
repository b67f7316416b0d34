/*
 * Describes one work area of a maintenance screen. It reads its settings from IMaintenanceSettings
 * and runs menu and toolbar commands through ExecuteMenu and ExecuteAction, each returning bool.
 * It reports progress, messages and field focus to its host through events. The three Visible
 * properties let the host decide whether to show a progress bar, a message view and a status bar.
 */
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

public interface IMaintenanceWorkAreaType
{
	event MaintenanceProgressUpdateMaximumEvent MaintenanceProgressUpdateMaximum;
	event MaintenanceProgressUpdateValueEvent   MaintenanceProgressUpdateValue;
	event MaintenanceMessageShowEvent           MaintenanceMessageShow;
	event MaintenanceMessageHideEvent           MaintenanceMessageHide;
	event MaintenanceInputFocusEvent            MaintenanceFieldFocus;

	bool VisibleProgressBar {get;}
	bool VisibleMessageView {get;}
	bool VisibleStatusBar   {get;}
	bool IsUpdated          {get;}

	void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings);

	bool ExecuteMenu  (eMaintenanceMenu   maintenanceMenu  );
	bool ExecuteAction(eMaintenanceAction maintenanceAction);

	void KeepSettings ();
}
