/*
 * Each month's value is its length in a non-leap year, so months with the same length share a
 * value.
 */
namespace LORLANIX.AutoBatchWorker
{
  public enum MonthsInYear
  {
    January = 31,
    February = 28,
    March = 31,
    April = 30,
    May = 31,
    June = 30,
    July = 31,
    August = 31,
    September = 30,
    October = 31,
    November = 30,
    December = 31,
  }
}
