/*
 * Schedule kinds stored in FrequencySchedule. RunTimeGetter.Get has a getter for each non-None
 * member, and None gets the Empty getter, so such an item is never triggered.
 */
using LORLANIX.Common.Enums;

namespace LORLANIX.AutoBatchWorker.Domain.Enums
{
    public enum eFrequencySchedule
    {
        [LegacyDataCode(legacyWinRECSteCode: 800553)]
        None = 0,

        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Daily")]
        Daily = 730,

        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Weekly")]
        Weekly = 731,

        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Monthly")]
        Monthly = 733

    }
}
