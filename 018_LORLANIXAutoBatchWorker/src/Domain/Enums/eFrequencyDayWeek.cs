/*
 * Weekday choices for weekly batches, stored as 740 to 746 in the FrequencyDayWeek column, each
 * tagged with the lookup text given in its LegacyDataCode.
 */
using LORLANIX.Common.Enums;

namespace LORLANIX.AutoBatchWorker.Domain.Enums
{
    public enum eFrequencyDayWeek
    {
        [LegacyDataCode(legacyWinRECSteCode: 800553)]
        None = 0,

        /// <summary>
        /// The numbering starts at Monday, unlike System.DayOfWeek, where Sunday is 0. A cast would
        /// give wrong days, so ToDayOfWeek maps the members by name.
        /// </summary>
        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Monday")]
        Monday = 740,
        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Tuesday")]
        Tuesday = 741,
        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Wednesday")]
        Wednesday = 742,
        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Thursday")]
        Thursday = 743,
        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Friday")]
        Friday = 744,
        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Saturday")]
        Saturday = 745,
        [LegacyDataCode(legacyWinRECSteCode: 800553, legacyLookupCode: "Sunday")]
        Sunday = 746

    }
}
