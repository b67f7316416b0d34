/*
 * Day-of-month choices for monthly batches, stored as 750 to 752 in FrequencyDayMonth. None, which
 * is 0, is the loader's fallback and the value MonthlyRunTimeGetter rejects.
 */
using LORLANIX.Common.Enums;

namespace LORLANIX.AutoBatchWorker.Domain.Enums
{
    public enum eFrequencyDayMonth
    {
        [LegacyDataCode(legacyWinRECSteCode: 800553)]
        None = 0,

        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "First")]
        First = 750,

        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Last")]
        Last = 751,

        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Middle")]
        Middle = 752
    }
}
