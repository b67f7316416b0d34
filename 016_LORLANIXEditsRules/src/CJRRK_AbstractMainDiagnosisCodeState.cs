/*
 * Validates the field keyed FK50015 by calling AbstractMainDiagnosisCode on the method set chosen
 * by the record's fiscal year and including the result, or null when no method set exists, in
 * stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractMainDiagnosisCodeState : cState
    {
        public CJRRK_AbstractMainDiagnosisCodeState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50015", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractMainDiagnosisCode();

            stateResults.Include(stateResult);
        }
    }
}
