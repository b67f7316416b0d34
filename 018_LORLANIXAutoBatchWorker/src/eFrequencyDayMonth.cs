/*
 * Picks the day of the month for monthly schedules; with None a monthly item is never due.
 */
namespace LORLANIX.AutoBatchWorker
{
  public enum eFrequencyDayMonth
  {
    None = 0,
    First = 750,
    Last = 751,
    Middle = 752,
  }
}
