/*
 * Copies a fixed set of DAD intervention fields from the previous occurrence into the given one,
 * so occurrence N takes the values held by occurrence N-1. Only the System value of each
 * FieldElements entry is copied, key by key in a fixed order, and fields not listed keep their own
 * values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceCopyInterventionDAD
    /// </summary>
    internal class cOccurrenceCopyInterventionDAD : IOccurrenceCopy
    {
        /// <summary>
        /// cOccurrenceCopyInterventionDAD
        /// </summary>
        internal cOccurrenceCopyInterventionDAD() { }

        /// <summary>
        /// For occurrenceNumber 3, each listed field's System value in occurrence 3 is overwritten
        /// with the one held in occurrence 2.
        /// </summary>
        public void Execute(IModule module, int occurrenceNumber)
        {
            // Occurrence 1 has no predecessor to copy from. Zero or negative numbers are also
            // skipped, leaving the module unchanged.
            if (occurrenceNumber <= 1) return;

            module.Fields["FK11304"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11304"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11305"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11305"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11306"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11306"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11307"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11307"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11310"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11310"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];

            module.Fields["FK11324"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11324"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11325"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11325"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11320"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11320"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11321"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11321"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];

            // Only the FK11316 copy runs with Lock, Formulas and Dependency checks suspended.
            // Every other copy runs under whatever level was in effect when Execute was called.
            eSuspendLevel suspendStatus = module.Fields.SuspendFunctionChecks;
            module.Fields.SuspendFunctionChecks = (eSuspendLevel.Lock | eSuspendLevel.Formulas | eSuspendLevel.Dependency);
            module.Fields["FK11316"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11316"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            // Puts back the level saved above, so the caller's suspension setting is the same
            // after this copy as before it.
            module.Fields.SuspendFunctionChecks = suspendStatus;

            // The remaining copies run after the saved level is back, in the order written.
            module.Fields["FK11317"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11317"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11315"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11315"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11314"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11314"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11318"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11318"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11319"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11319"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
            module.Fields["FK11322"].FieldElements[occurrenceNumber][eFieldValueKey.System] = module.Fields["FK11322"].FieldElements[occurrenceNumber - 1][eFieldValueKey.System];
        }
    }
}
