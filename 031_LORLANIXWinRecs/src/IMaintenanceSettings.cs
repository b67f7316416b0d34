/*
 * Exposes a work-area type and read-only setting strings indexed by eMaintenanceSetting.
 */
namespace LORLANIX.WinRecs;

public interface IMaintenanceSettings
{
	//property
	eMaintenanceWorkAreaType MaintenanceWorkAreaType       {get;}
	string this[eMaintenanceSetting key] {get;}
}
