/*
 * Decides whether an item is due by choosing a RunTimeGetter for its schedule, working out the
 * next run from the last process date and the configured time, and comparing that with the clock.
 * A getter returns null when the item has no last process date, its schedule is not matched, or
 * the day it needs is None; IsTriggered then answers false. The public GetNextRunTime stores the
 * item in a field before any override reads it, and the static Empty getter is shared by every
 * caller.
 */
using System;

namespace LORLANIX.AutoBatchWorker
{
  public class ScheduleTrigger
  {
    private readonly Func<DateTime> dateGetter;

    /// <summary>
    /// The default clock is local time; the other constructor lets callers supply a fixed time for
    /// testing.
    /// </summary>
    public ScheduleTrigger() : this(() => DateTime.Now)
    {
    }

    public ScheduleTrigger(Func<DateTime> dateGetter)
    {
      this.dateGetter = dateGetter;
    }

    public bool IsTriggered(IAutoBatchItem item)
    {
      DateTime? nextRunTime = GetNextRunTime(item);

      if (nextRunTime == null)
      {
        return false;
      }

      // Reaching the exact run time already counts as due.
      return CurrentTime() >= nextRunTime.Value;
    }

    private DateTime? GetNextRunTime(IAutoBatchItem item)
    {

      return RunTimeGetter.Get(item.FrequencySchedule).GetNextRunTime(item);
    }

    private DateTime CurrentTime()
    {
      return dateGetter();
    }


    public abstract class RunTimeGetter
    {
      /// <summary>
      /// Set by the public GetNextRunTime before any override reads it.
      /// </summary>
      protected IAutoBatchItem autoBatchItem;
      protected abstract bool HasValidFrequency();
      protected abstract DateTime GetNextRunTime();

      /// <summary>
      /// Daily, Weekly and Monthly get a new getter each; every other value gets the shared Empty
      /// getter.
      /// </summary>
      public static RunTimeGetter Get(eFrequencySchedule frequencySchedule)
      {
        switch (frequencySchedule)
        {
          case eFrequencySchedule.Daily:
            return new DailyRunTimeGetter();
          case eFrequencySchedule.Weekly:
            return new WeeklyRunTimeGetter();
          case eFrequencySchedule.Monthly:
            return new MonthlyRunTimeGetter();
          default:
            return Empty;
        }
      } 
      
      public static readonly RunTimeGetter Empty = new EmptyRuntimeGetter();
      /// <summary>
      /// HasValidFrequency is false, so the public GetNextRunTime returns null before the MaxValue
      /// override is ever reached.
      /// </summary>
      private class EmptyRuntimeGetter : RunTimeGetter
      {
        public EmptyRuntimeGetter() : base(eFrequencySchedule.None)
        {
        }

        protected override DateTime GetNextRunTime()
        {
          return DateTime.MaxValue;
        }

        protected override bool HasValidFrequency()
        {
          return false;
        }
      }

      protected RunTimeGetter(eFrequencySchedule frequencySchedule)
      {
        FrequencySchedule = frequencySchedule;
      }

      public eFrequencySchedule FrequencySchedule { get; }

      /// <summary>
      /// .Value throws on null, so this is read only after HasLastProcessedDate has passed.
      /// </summary>
      protected DateTime LastRunTime => autoBatchItem.LastProcessDate.Value;

      /// <summary>
      /// The checks run in order: matching schedule, a valid day setting, then a last date; only
      /// then is the override called.
      /// </summary>
      public DateTime? GetNextRunTime(IAutoBatchItem item)
      {
        autoBatchItem = item;
        if (!HasValidSchedule())
        {
          return null;
        }

        if (!HasValidFrequency())
        {
          return null;
        }

        if (!HasLastProcessedDate())
        {
          return null;
        }

        return GetNextRunTime();
      }

      private bool HasLastProcessedDate()
      {
        return autoBatchItem.LastProcessDate != null;
      }

      private bool HasValidSchedule()
      {
        // Keeps a getter from answering for an item whose schedule it does not handle.
        return autoBatchItem.FrequencySchedule == FrequencySchedule;
      }
    }

    private class DailyRunTimeGetter: RunTimeGetter
    {
      public DailyRunTimeGetter() : base(eFrequencySchedule.Daily)
      {
      }
      protected override bool HasValidFrequency()
      {
        return true;
      }

      protected override DateTime GetNextRunTime()
      {
        // With a last run on Monday at 10:30, a FrequencyTime of 09:00 gives Monday 09:00, which
        // is moved to Tuesday; a FrequencyTime of 14:00 stays on Monday at 14:00.
        DateTime nextRunTime = LastRunTime.Date.Add(autoBatchItem.FrequencyTime);

        // A run time equal to the last run counts as already done.
        if (nextRunTime <= LastRunTime)
        {
          nextRunTime = nextRunTime.AddDays(1);
        }

        return nextRunTime;
      }
    }

    private class WeeklyRunTimeGetter : RunTimeGetter
    {
      public WeeklyRunTimeGetter() : base(eFrequencySchedule.Weekly)
      {
      }

      protected override bool HasValidFrequency()
      {
        return autoBatchItem.FrequencyDayWeek != eFrequencyDayWeek.None;
      }

      protected override DateTime GetNextRunTime()
      {
        // HasValidFrequency has already ruled out None, so this conversion does not throw.
        var frequencyDayOfWeek = autoBatchItem.FrequencyDayWeek.ToDayOfWeek();
        // With a last run on Wednesday at 10:00 and Monday configured, this gives that week's
        // Monday at midnight; adding 09:00 gives a time before the last run, so one week is added
        // below.
        var lastRunDayOfWeekDate = LastRunTime.ForDayOfWeek(frequencyDayOfWeek);

        var year = lastRunDayOfWeekDate.Year;
        var month = lastRunDayOfWeekDate.Month;
        var day = lastRunDayOfWeekDate.Day;
        var frequencyTime = autoBatchItem.FrequencyTime;

        var runTime = new DateTime(year, month, day).Add(frequencyTime);

        if (runTime <= LastRunTime)
        {
          runTime = runTime.AddDays(7); // 7 days per week
        }

        return runTime;
      }
    }

    private class MonthlyRunTimeGetter : RunTimeGetter
    {
      public MonthlyRunTimeGetter() : base(eFrequencySchedule.Monthly)
      {
      }

      protected override bool HasValidFrequency()
      {
        return autoBatchItem.FrequencyDayMonth != eFrequencyDayMonth.None;
      }

      protected override DateTime GetNextRunTime()
      {
        var lastRunDate = LastRunTime;

        var year = lastRunDate.Year;
        var month = lastRunDate.Month;
        var day = DayOfMonth(year, month);
        var frequencyTime = autoBatchItem.FrequencyTime;
        // With Middle at 08:00 and a last run on the 15th at 09:00, the 15th at 08:00 has already
        // passed, so the 15th of the next month is used.
        var runTime = new DateTime(year, month, day).Add(frequencyTime);

        if (runTime <= LastRunTime)
        {
          // Starting from day 1 keeps AddMonths valid, and DayOfMonth is worked out again for the
          // new month, so Last after 31 January gives 28 or 29 February.
          var nextMonth = new DateTime(year, month, 1).AddMonths(1);
          runTime = new DateTime(nextMonth.Year, nextMonth.Month, DayOfMonth(nextMonth.Year, nextMonth.Month)).Add(frequencyTime);
        }

        return runTime;
      }

      /// <summary>
      /// First is day 1, Middle is day 15, and Last is the length of the month.
      /// </summary>
      private int DayOfMonth(int year, int month)
      {
        switch (autoBatchItem.FrequencyDayMonth)
        {
          case eFrequencyDayMonth.First:
            return 1;
          case eFrequencyDayMonth.Middle:
            return 15;
          case eFrequencyDayMonth.Last:
            return DateTime.DaysInMonth(year, month);
          default:
            return 0;
        }
      }
    }
  }
}
