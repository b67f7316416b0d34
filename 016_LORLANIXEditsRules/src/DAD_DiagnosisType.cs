/*
 * Validates the diagnosis type of one occurrence by passing the DiagnosisCode edits and the
 * occurrence number to the fiscal-year method set, which writes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisType : cState //DAD56
    {
        public DAD_DiagnosisType(IModule module,
            bool externalOccurrence)
            : base(module, "FK11105", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When Create returns null, ?. skips this call and stateResults is left unchanged.
            stateMethods?.DAD_DiagnosisType(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits());
        }
    }
}
