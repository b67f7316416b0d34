/*
 * Contract of two methods, each taking a message string and returning bool.
 */
namespace LORLANIX.Maintenance.Abstractions
{
  public interface IMaintenanceService
  {
    public bool Validate(string message);

    public bool Process(string message);

  }
}
