/*
 * Validates transfer days for one occurrence by passing the PatientService edits and the
 * occurrence number to the fiscal-year method set, which adds its own results to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferDays : cState //DAD35
    {
        public DAD_TransferDays(IModule module,
            bool externalOccurrence)
            : base(module, "FK10905", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null method set means ?. skips the check.
            stateMethods?.DAD_TransferDays(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.PatientService].FieldEdits());
        }
    }
}
