/*
 * Validates the field keyed FK50104: Validate gets HospitalProvinceCode's result from the
 * fiscal-year method set of CJRRK_StateMethodFactory and includes it in stateResults, null if
 * Create returns null.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_HospitalProvinceCodeState : cState
    {
        public CJRRK_HospitalProvinceCodeState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50104", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.HospitalProvinceCode();

            stateResults.Include(stateResult);
        }
    }
}
