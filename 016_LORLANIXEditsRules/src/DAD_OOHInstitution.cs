/*
 * Validates the OOH institution of an intervention occurrence by passing the episode start date
 * and OOH indicator edits with the occurrence number to the fiscal-year method set, which reports
 * into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_OOHInstitution : cState//DAD17
    {
        public DAD_OOHInstitution(IModule module,
            bool externalOccurrence)
            : base(module, "FK11321", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null method set means ?. skips the call and no result is recorded.
            stateMethods?.DAD_OOHInstitution(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits());
        }
    }
}
