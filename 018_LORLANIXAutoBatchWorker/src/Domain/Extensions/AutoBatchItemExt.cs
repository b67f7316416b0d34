/*
 * Converts the stored weekday codes into System.DayOfWeek and finds the latest date, on or before
 * a given date, that falls on a chosen weekday. WeeklyRunTimeGetter uses both to anchor a weekly
 * run.
 */
using LORLANIX.AutoBatchWorker.Domain.Enums;
using System;

namespace LORLANIX.AutoBatchWorker.Domain.Extensions
{
    public static class AutoBatchItemExt
    {
        /// <summary>
        /// None and any unnamed value return defaultValue instead of throwing.
        /// </summary>
        public static DayOfWeek ToDayOfWeek(this eFrequencyDayWeek value, DayOfWeek defaultValue)
        {
            switch(value)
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
        /// None and any unnamed value throw ArgumentOutOfRangeException. WeeklyRunTimeGetter calls
        /// this only after HasValidFrequency has ruled out None.
        /// </summary>
        public static DayOfWeek ToDayOfWeek(this eFrequencyDayWeek value)
        {
            switch(value)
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
                default: throw new ArgumentOutOfRangeException(nameof(value));

            }
        }

        /// <summary>
        /// Steps back between 0 and 6 days and drops the time. For example, Wednesday (3) with
        /// Monday (1) gives diff 2, which is two days back. Monday (1) with Friday (5) gives -4 + 7
        /// = 3, which is the previous Friday. The same weekday returns the same date.
        /// </summary>
        public static DateTime ForDayOfWeek(this DateTime value, DayOfWeek weekDay)
        {
            var current = (int)value.DayOfWeek;
            var day = (int)weekDay;
            var diff = current - day;
            if (diff < 0) { diff = diff + 7;  }
            return value.AddDays(-1 * diff).Date;
        }
    }
}
