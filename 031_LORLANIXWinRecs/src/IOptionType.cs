/*
 * Defines the fill, new, edit, keep, cancel and print steps of an option type, with message show
 * and hide events; Keep returns bool.
 */
namespace LORLANIX.WinRecs;

public interface IOptionType
{
	event MaintenanceMessageShowEvent MaintenanceMessageShow;
	event MaintenanceMessageHideEvent MaintenanceMessageHide;

	bool IsUpdated { get; }

	void Fill   ();
	void New    ();
	void Edit   ();
	bool Keep   ();
	void Cancel ();
	void Print  ();
}
