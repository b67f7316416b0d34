/*
 * Picks the weekday for weekly schedules; with None a weekly item is never due.
 */
namespace LORLANIX.AutoBatchWorker
{
  public enum eFrequencyDayWeek
  {
    None = 0,
    Monday = 740,
    Tuesday = 741,
    Wednesday = 742,
    Thursday = 743,
    Friday = 744,
    Saturday = 745,
    Sunday = 746,
  }
}
