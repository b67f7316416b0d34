/*
 * Validates the diagnosis prefix of one occurrence. Only the DiagnosisCode edits are passed,
 * together with the occurrence number, to the fiscal-year method set, which writes its own
 * results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix : cState //DAD63
    {
        public DAD_DiagnosisPrefix(IModule module,
            bool externalOccurrence)
            : base(module, "FK11103", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The input is the same as in the diagnosis code rule; only the method called and the
            // FK11103 key differ.
            stateMethods?.DAD_DiagnosisPrefix(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits());
        }
    }
}
