/*
 * Validates the special care unit discharge date for one occurrence by passing the SCUNumber edits
 * and the occurrence number to the fiscal-year method set, which reports into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate : cState //DAD95
    {
        public DAD_SCUDischargeDate(IModule module,
            bool externalOccurrence)
            : base(module, "FK11406", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call is skipped when the factory returns null.
            stateMethods?.DAD_SCUDischargeDate(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
