/*
 * Validates patient service for one occurrence by passing the PatientServiceDays edits and the
 * occurrence number to the fiscal-year method set, which adds its findings to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PatientService : cState //DAD168
    {
        public DAD_PatientService(IModule module,
            bool externalOccurrence)
            : base(module, "FK10903", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No check runs when Create returns null for the record's fiscal year.
            stateMethods?.DAD_PatientService(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.PatientServiceDays].FieldEdits());
        }
    }
}
