/*
 * Daily, Weekly and Monthly each select a run-time getter; None or any other value is never due.
 */
namespace LORLANIX.AutoBatchWorker
{
  public enum eFrequencySchedule
  {
    None = 0,
    Daily = 730,
    Weekly = 731,
    Monthly = 733,
  }
}
