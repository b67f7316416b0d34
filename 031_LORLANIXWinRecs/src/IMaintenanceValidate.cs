/*
 * Runs validation and returns the results as a cMaintenanceMessages object.
 */
namespace LORLANIX.WinRecs;

public interface IMaintenanceValidate
{
    cMaintenanceMessages Validation();
}
