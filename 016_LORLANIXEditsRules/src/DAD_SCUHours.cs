/*
 * Validates special care unit hours for one occurrence by passing the SCUNumber edits and the
 * occurrence number to the fiscal-year method set, which writes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUHours : cState //DAD97
    {
        public DAD_SCUHours(IModule module,
            bool externalOccurrence)
            : base(module, "FK11409", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call is skipped when no method set is returned.
            stateMethods?.DAD_SCUHours(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
