/*
 * Validates special care unit days for one occurrence by passing the SCUNumber edits and the
 * occurrence number to the fiscal-year method set, which records its own results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDays : cState//DAD94
    {
        public DAD_SCUDays(IModule module,
            bool externalOccurrence)
            : base(module, "FK11408", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call is skipped when Create returns null.
            stateMethods?.DAD_SCUDays(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
