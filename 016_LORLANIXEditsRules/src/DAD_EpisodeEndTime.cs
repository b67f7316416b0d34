/*
 * Validates the episode end time of an intervention occurrence. The start date, intervention code,
 * status attribute, OOH indicator and location code edits, plus the occurrence number, go to the
 * fiscal-year method set, which records results in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_EpisodeEndTime : cState //DAD70
    {
        public DAD_EpisodeEndTime(IModule module,
            bool externalOccurrence)
            : base(module, "FK11307", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If Create returns null the check is skipped; otherwise the same five inputs as the
            // end-date rule are used, here under key FK11307.
            stateMethods?.DAD_EpisodeEndTime(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervLocationCode].FieldEdits());
        }
    }
}
