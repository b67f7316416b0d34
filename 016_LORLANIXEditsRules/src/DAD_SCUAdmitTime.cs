/*
 * Validates the special care unit admit time for one occurrence by giving the fiscal-year method
 * set the SCUNumber edits and the occurrence number; results go into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUAdmitTime : cState//DAD93
    {
        public DAD_SCUAdmitTime(IModule module,
            bool externalOccurrence)
            : base(module, "FK11405", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Nothing runs if no method set exists for the fiscal year.
            stateMethods?.DAD_SCUAdmitTime(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
