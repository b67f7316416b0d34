/*
 * Validates the field keyed FK50019: Validate calls AbstractAdmissionTime on the method set chosen
 * by the record's fiscal year and includes whatever it returns, or null when Create returns null,
 * in stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractAdmissionTimeState : cState
    {
        public CJRRK_AbstractAdmissionTimeState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50019", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractAdmissionTime();

            stateResults.Include(stateResult);
        }
    }
}
