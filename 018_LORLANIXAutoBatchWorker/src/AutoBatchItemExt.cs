/*
 * Converts the schedule's weekday enum to System.DayOfWeek and finds the latest given weekday on
 * or before a date. The weekly schedule uses both to place a run within the week of the last run.
 */
using System;
using LORLANIX.BatchInterchange.DataLayer;

namespace LORLANIX.AutoBatchWorker
{
  public static class AutoBatchItemExt
  {

    /// <summary>
    /// None and any unlisted value give the caller's default instead of failing.
    /// </summary>
    public static DayOfWeek ToDayOfWeek(this eFrequencyDayWeek value, DayOfWeek defaultValue)
    {
      switch (value)
      {
        case eFrequencyDayWeek.Monday:
          return DayOfWeek.Monday;
        case eFrequencyDayWeek.Tuesday:
          return DayOfWeek.Tuesday;
        case eFrequencyDayWeek.Wednesday:
          return DayOfWeek.Wednesday;
        case eFrequencyDayWeek.Thursday:
          return DayOfWeek.Thursday;
        case eFrequencyDayWeek.Friday:
          return DayOfWeek.Friday;
        case eFrequencyDayWeek.Saturday:
          return DayOfWeek.Saturday;
        case eFrequencyDayWeek.Sunday:
          return DayOfWeek.Sunday;
        default:
          return defaultValue;
      }
    }

    /// <summary>
    /// None or any unlisted value throws ArgumentOutOfRangeException, so callers must rule out None
    /// first.
    /// </summary>
    public static DayOfWeek ToDayOfWeek(this eFrequencyDayWeek value)
    {
      switch (value)
      {
        case eFrequencyDayWeek.Monday:
          return DayOfWeek.Monday;
        case eFrequencyDayWeek.Tuesday:
          return DayOfWeek.Tuesday;
        case eFrequencyDayWeek.Wednesday:
          return DayOfWeek.Wednesday;
        case eFrequencyDayWeek.Thursday:
          return DayOfWeek.Thursday;
        case eFrequencyDayWeek.Friday:
          return DayOfWeek.Friday;
        case eFrequencyDayWeek.Saturday:
          return DayOfWeek.Saturday;
        case eFrequencyDayWeek.Sunday:
          return DayOfWeek.Sunday;
        default:
          throw new ArgumentOutOfRangeException(nameof(value));
      }
    }

    /// <summary>
    /// Steps back to the given weekday: Wednesday (3) with Monday (1) gives delta 2, the Monday two
    /// days earlier.
    /// </summary>
    public static DateTime ForDayOfWeek(this DateTime value, DayOfWeek weekDay)
    {
      int delta = (int)value.DayOfWeek - (int)weekDay;

      if (delta < 0)
      {
        // Monday (1) with Friday (5) gives -4, plus 7 is 3, the Friday before; the same weekday
        // gives 0 and the same date.
        delta += 7; // Delta cannot be negative
      }

      // The time of day is dropped, so the result is midnight.
      return value.AddDays(-1 * delta).Date;
    }
  }
}
