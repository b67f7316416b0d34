/*
 * Copies a fixed set of NACRS intervention fields from the previous occurrence into the given one,
 * so occurrence N takes the values held by occurrence N-1. Only the System value of each
 * FieldElements entry is copied, key by key in a fixed order, and fields not listed keep their own
 * values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceCopyInterventionNACRS
    /// </summary>
    internal class cOccurrenceCopyInterventionNACRS : IOccurrenceCopy
    {
        /// <summary>
        /// cOccurrenceCopyInterventionNACRS
        /// </summary>
        internal cOccurrenceCopyInterventionNACRS() { }

        /// <summary>
        /// For occurrenceNumber 4, each listed field's System value in occurrence 4 is overwritten
        /// with the one held in occurrence 3.
        /// </summary>
        public void Execute(IModule module, int occurrenceNumber)
        {
            // Occurrence 1 has nothing before it to copy from. Zero or negative numbers are also
            // skipped, leaving the module unchanged.
            if (occurrenceNumber <= 1) return;

            module.Fields["FK30804"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30804"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30805"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30805"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30820"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30820"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30821"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30821"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30807"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30807"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];

            module.Fields["FK30823"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30823"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30824"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30824"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30814"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30814"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30815"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30815"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];

            // Only the FK30816 copy runs with Lock, Formulas and Dependency checks suspended. All
            // other copies run under the level that was in effect when Execute was called.
            eSuspendLevel suspendStatus = module.Fields.SuspendFunctionChecks;
            module.Fields.SuspendFunctionChecks = (eSuspendLevel.Lock | eSuspendLevel.Formulas | eSuspendLevel.Dependency);
            module.Fields["FK30816"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30816"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            // Restores the level saved above, so the caller's suspension setting is unchanged by
            // this copy.
            module.Fields.SuspendFunctionChecks = suspendStatus;

            // The copies from FK30817 on run after the saved level is back, in the order written.
            module.Fields["FK30817"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30817"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30818"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30818"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30811"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30811"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30812"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30812"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30813"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30813"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK30819"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK30819"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
        }
    }
}
