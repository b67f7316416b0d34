/*
 * Decides whether a batch item is due by comparing the clock with the item's next scheduled run.
 * IsTriggered asks RunTimeGetter.Get for the getter that matches the item's FrequencySchedule.
 * That getter checks the item and derives the next run from LastProcessDate, and the result is
 * compared with the time from the injected clock. Daily, weekly and monthly getters each rebuild
 * the run from the last run's date plus FrequencyTime. Each getter moves forward one day, one week
 * or one month when that moment is not later than the last run. An item that has never been
 * processed gets no next run and is never triggered.
 */
using LORLANIX.AutoBatchWorker.Domain.Enums;
using LORLANIX.AutoBatchWorker.Domain.Extensions;
using System;

namespace LORLANIX.AutoBatchWorker.Domain
{
    public class ScheduleTrigger
    {
        private readonly Func<DateTime> dateGetter;

        public ScheduleTrigger(Func<DateTime> dateGetter)
        {
            this.dateGetter = dateGetter;
        }

        /// <summary>
        /// The default clock is local DateTime.Now, matching LastProcessDate values set by the
        /// database's getdate().
        /// </summary>
        public ScheduleTrigger() : this(() => DateTime.Now)
        {
        }

        /// <summary>
        /// No computable next run means not due. Otherwise the item is due once the clock reaches
        /// the next run, and it stays due until LastProcessDate moves past it.
        /// </summary>
        public bool IsTriggered(IAutoBatchItem item)
        {
            var nextRunTime = GetNextRunTime(item);
            if (!nextRunTime.HasValue)
            {
                return false;
            }
            return CurrentTime() >= nextRunTime.Value;
        }

        private DateTime? GetNextRunTime(IAutoBatchItem item)
        {
            // Get returns a new getter each time for the three known schedules, but the same
            // static Empty instance for anything else.
            return RunTimeGetter.Get(item.FrequencySchedule).GetNextRunTime(item);
        }

        private DateTime CurrentTime()
        {
            return dateGetter();
        }

        public abstract class RunTimeGetter
        {
            /// <summary>
            /// Set by each GetNextRunTime(item) call before the checks and the overrides read it.
            /// </summary>
            private protected IAutoBatchItem autoBatchItem;

            protected abstract bool HasValidFrequency();
            protected abstract DateTime GetNextRunTime();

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

            protected RunTimeGetter(eFrequencySchedule frequencySchedule)
            {
                FrequencySchedule = frequencySchedule;
            }

            public eFrequencySchedule FrequencySchedule { get; }

            /// <summary>
            /// This throws if LastProcessDate is null, so subclasses read it only after
            /// HasLastProcessedDate has passed.
            /// </summary>
            protected DateTime LastRunTime => autoBatchItem.LastProcessDate.Value;

            /// <summary>
            /// The checks run in order: the item's schedule must match this getter, the frequency
            /// fields must be usable, and a last process date must exist. Only then is the
            /// protected override called, so a null result means "never due".
            /// </summary>
            public DateTime? GetNextRunTime(IAutoBatchItem item)
            {
                autoBatchItem = item;
                if (!HasValidSchedule()) { return null; }
                if (!HasValidFrequency()) { return null; }
                if (!HasLastProcessedDate()) { return null; }
                return GetNextRunTime();
            }

            private bool HasLastProcessedDate()
            {
                return autoBatchItem.LastProcessDate.HasValue;
            }

            private bool HasValidSchedule()
            {
                return autoBatchItem.FrequencySchedule == FrequencySchedule;
            }

            /// <summary>
            /// Its HasValidFrequency is always false, so GetNextRunTime(item) returns null before
            /// the DateTime.MaxValue override is reached.
            /// </summary>
            public static readonly RunTimeGetter Empty = new EmptyRuntimeGetter();

            private class EmptyRuntimeGetter : RunTimeGetter
            {
                public EmptyRuntimeGetter() : base(eFrequencySchedule.None) { }

                protected override DateTime GetNextRunTime()
                {
                    return DateTime.MaxValue;
                }

                protected override bool HasValidFrequency()
                {
                    return false;
                }
            }
        }

        private class DailyRunTimeGetter : RunTimeGetter
        {
            public DailyRunTimeGetter() : base(eFrequencySchedule.Daily) { }

            protected override bool HasValidFrequency()
            {
                return true;
            }

            protected override DateTime GetNextRunTime()
            {
                // The run is moved to the next day only when the same day's slot is not after the
                // last run. For example, with FrequencyTime 08:00, a last run at 09:30 gives the
                // next day at 08:00, and a last run at 07:00 gives the same day at 08:00.
                var nextRun = LastRunTime.Date.Add(autoBatchItem.FrequencyTime);
                if (nextRun <= LastRunTime)
                {
                    nextRun = nextRun.AddDays(1);
                }
                return nextRun;
            }
        }

        private class WeeklyRunTimeGetter : RunTimeGetter
        {
            public WeeklyRunTimeGetter() : base(eFrequencySchedule.Weekly) { }

            protected override bool HasValidFrequency()
            {
                return autoBatchItem.FrequencyDayWeek != eFrequencyDayWeek.None;
            }

            protected override DateTime GetNextRunTime()
            {
                // Anchors on the chosen weekday on or before the last run's date, then adds a week
                // if needed. For example, a last run on Wednesday at 10:00, set for Monday at
                // 06:00, gives that past Monday at 06:00. That is not after the last run, so the
                // result becomes the following Monday at 06:00.
                var weekDay = autoBatchItem.FrequencyDayWeek.ToDayOfWeek();
                var runDay = LastRunTime.ForDayOfWeek(weekDay);
                var nextRun = new DateTime(runDay.Year, runDay.Month, runDay.Day).Add(autoBatchItem.FrequencyTime);
                if (nextRun <= LastRunTime)
                {
                    nextRun = nextRun.AddDays(7);
                }
                return nextRun;
            }
        }

        private class MonthlyRunTimeGetter : RunTimeGetter
        {
            public MonthlyRunTimeGetter() : base(eFrequencySchedule.Monthly) { }

            /// <summary>
            /// Rejects None here, so DayOfMonth is reached only for stored values other than None.
            /// </summary>
            protected override bool HasValidFrequency()
            {
                return autoBatchItem.FrequencyDayMonth != eFrequencyDayMonth.None;
            }

            protected override DateTime GetNextRunTime()
            {
                var year = LastRunTime.Year;
                var month = LastRunTime.Month;
                // The slot in the last run's own month is tried first. If it is not later than the
                // last run, the next month's slot is recomputed. Last then uses that month's
                // length: a last run on the 31st at 23:30, set for 23:00, gives the 30th of a
                // following 30-day month.
                var nextRun = new DateTime(year, month, DayOfMonth(year, month)).Add(autoBatchItem.FrequencyTime);
                if (nextRun <= LastRunTime)
                {
                    // AddMonths clamps the day, so the 31st becomes the next month's last day.
                    // Only its year and month are used.
                    var nextMonth = nextRun.AddMonths(1);
                    nextRun = new DateTime(nextMonth.Year, nextMonth.Month, DayOfMonth(nextMonth.Year, nextMonth.Month)).Add(autoBatchItem.FrequencyTime);
                }
                return nextRun;
            }

            /// <summary>
            /// Last follows DateTime.DaysInMonth, so February gives 28 or 29. A stored value other
            /// than the three named members gives 0, which the DateTime constructor rejects with
            /// ArgumentOutOfRangeException.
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
