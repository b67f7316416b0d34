/*
 * The value of each member is that month's day count in a non-leap year, so several names share
 * one value.
 */
using LORLANIX.Common.Enums;

namespace LORLANIX.AutoBatchWorker.Domain.Enums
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
        December = 31
    }
}
