/*
 * Validates the episode start time of an intervention occurrence. The start date, intervention
 * code, status attribute, OOH indicator and location code edits, with the occurrence number, go to
 * the fiscal-year method set, which writes its own results into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_EpisodeStartTime : cState //DAD27
    {
        public DAD_EpisodeStartTime(IModule module,
            bool externalOccurrence)
            : base(module, "FK11305", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument list matches the end-date and end-time rules; a null method set from
            // Create skips the call.
            stateMethods?.DAD_EpisodeStartTime(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervLocationCode].FieldEdits());
        }
    }
}
