/*
 * Validates the OOH indicator of one intervention occurrence by giving the fiscal-year method set
 * only the episode start date edits and the occurrence number; the results go into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_OOHIndicator : cState//DAD16
    {
        public DAD_OOHIndicator(IModule module,
            bool externalOccurrence)
            : base(module, "FK11320", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call is skipped when the factory returns null for the fiscal year.
            stateMethods?.DAD_OOHIndicator(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits());
        }
    }
}
