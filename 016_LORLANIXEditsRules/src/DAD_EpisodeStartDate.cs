/*
 * Validates the episode start date of one intervention occurrence by passing only the
 * InterventionCode edits and the occurrence number to the fiscal-year method set, which adds
 * results to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_EpisodeStartDate : cState //DAD29
    {
        public DAD_EpisodeStartDate(IModule module,
            bool externalOccurrence)
            : base(module, "FK11304", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The check is skipped when no method set is returned for the record's fiscal year.
            stateMethods?.DAD_EpisodeStartDate(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits());
        }
    }
}
