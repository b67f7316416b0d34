/*
 * Validates the special care unit discharge time for one occurrence. The SCUNumber edits and the
 * occurrence number go to the fiscal-year method set, which records its findings itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeTime : cState//DAD96
    {
        public DAD_SCUDischargeTime(IModule module,
            bool externalOccurrence)
            : base(module, "FK11407", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Nothing is checked if Create returns null.
            stateMethods?.DAD_SCUDischargeTime(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
