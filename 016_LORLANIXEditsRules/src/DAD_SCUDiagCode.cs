/*
 * Validates the special care unit diagnosis code for one occurrence; the SCUNumber edits and the
 * occurrence number go to the fiscal-year method set, which writes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDiagCode : cState //DAD63
    {
        public DAD_SCUDiagCode(IModule module,
            bool externalOccurrence)
            : base(module, "FK11410", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null method set from Create skips the check.
            stateMethods?.DAD_SCUDiagCode(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
