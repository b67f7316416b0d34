/*
 * Validates the special care unit admit date for one occurrence by passing the SCUNumber edits and
 * the occurrence number to the fiscal-year method set, which writes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUAdmitDate : cState //DAD92
    {
        public DAD_SCUAdmitDate(IModule module,
            bool externalOccurrence)
            : base(module, "FK11404", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call is skipped when Create returns null.
            stateMethods?.DAD_SCUAdmitDate(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
