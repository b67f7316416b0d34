/*
 * Validates the field keyed FK50016: Validate asks the method set chosen by the record's fiscal
 * year for AbstractInterventionCode's result and includes it in stateResults, null when
 * CJRRK_StateMethodFactory.Create returns null.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractInterventionCodeState : cState
    {
        public CJRRK_AbstractInterventionCodeState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50016", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractInterventionCode();

            stateResults.Include(stateResult);
        }
    }
}
