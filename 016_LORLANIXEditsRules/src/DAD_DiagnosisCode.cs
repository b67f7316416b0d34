/*
 * Validates one diagnosis code occurrence. The fiscal-year method set gets stateResults, the
 * occurrence number and every DiagnosisCode edit, and adds its own findings.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode : cState //DAD62
    {
        public DAD_DiagnosisCode(IModule module,
            bool externalOccurrence)
            : base(module, "FK11104", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null method set from the factory means ?. skips the check and nothing is added to
            // stateResults.
            stateMethods?.DAD_DiagnosisCode(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits());
        }
    }
}
