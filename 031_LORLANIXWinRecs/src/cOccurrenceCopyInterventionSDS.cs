/*
 * Copies a fixed set of SDS intervention fields from the previous occurrence into the given one,
 * so occurrence N takes the values held by occurrence N-1. Only the System value of each
 * FieldElements entry is copied, key by key in a fixed order, and fields not listed keep their own
 * values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceCopyInterventionSDS
    /// </summary>
    internal class cOccurrenceCopyInterventionSDS : IOccurrenceCopy
    {
        /// <summary>
        /// cOccurrenceCopyInterventionSDS
        /// </summary>
        internal cOccurrenceCopyInterventionSDS() { }

        /// <summary>
        /// For occurrenceNumber 2, each listed field's System value in occurrence 2 is overwritten
        /// with the one held in occurrence 1.
        /// </summary>
        public void Execute(IModule module, int occurrenceNumber)
        {
            // Occurrence 1 has no predecessor to copy from. Zero or negative numbers are also
            // skipped, leaving the module unchanged.
            if (occurrenceNumber <= 1) return;

            module.Fields["FK21304"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21304"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21305"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21305"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21306"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21306"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21307"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21307"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21310"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21310"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];

            module.Fields["FK21324"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21324"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21325"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21325"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21320"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21320"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21321"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21321"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];

            // Only the FK21316 copy runs with Lock, Formulas and Dependency checks suspended. The
            // other copies run under whatever level was in effect when Execute was called.
            eSuspendLevel suspendStatus = module.Fields.SuspendFunctionChecks;
            module.Fields.SuspendFunctionChecks = (eSuspendLevel.Lock | eSuspendLevel.Formulas | eSuspendLevel.Dependency);
            module.Fields["FK21316"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21316"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            // Puts back the level saved above, so the caller's suspension setting is the same
            // after this copy as before it.
            module.Fields.SuspendFunctionChecks = suspendStatus;

            // The copies from FK21317 on run after the saved level is back, in the order written.
            module.Fields["FK21317"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21317"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21315"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21315"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21314"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21314"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21318"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21318"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21319"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21319"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK21322"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK21322"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
        }
    }
}
