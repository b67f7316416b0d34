/*
 * Validates the unplanned return to location of one intervention occurrence by passing only the
 * episode start date edits and the occurrence number to the fiscal-year method set, which reports
 * into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_UnplanReturnToLocation : cState//DAD73
    {
        public DAD_UnplanReturnToLocation(IModule module,
            bool externalOccurrence)
            : base(module, "FK11322", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Nothing runs if Create returns null for this fiscal year.
            stateMethods?.DAD_UnplanReturnToLocation(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits());
        }
    }
}
