/*
 * Tests whether two date ranges overlap, first putting each range's ends in order, then choosing
 * the comparison by a unit code; a null or unknown code returns false.
 */
using System;

namespace LORLANIX.EditsRules.Static
{
    internal static class DateRangeOverlap
    {
        internal static bool Overlaps(string interval, DateTime dateBegin, DateTime dateEnd, DateTime dateFrom, DateTime dateTo)
        {
            var (startA, endA) = dateBegin <= dateEnd ? (dateBegin, dateEnd) : (dateEnd, dateBegin);
            var (startB, endB) = dateFrom <= dateTo ? (dateFrom, dateTo) : (dateTo, dateFrom);

            var unit = interval?.ToLowerInvariant();
            switch (unit)
            {
                case "d":
                    // Days are compared as dates only and strictly, so ranges that meet on one day
                    // do not overlap: A ending on the 5th and B starting on the 5th gives false,
                    // unlike the inclusive test below.
                    return startA.Date < endB.Date && endA.Date > startB.Date;
                case "h":
                case "m":
                case "s":
                    return startA <= endB && endA >= startB;
                default:
                    return false;
            }
        }
    }
}
