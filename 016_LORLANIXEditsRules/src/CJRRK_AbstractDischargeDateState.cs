/*
 * Validates the field keyed FK50020 by asking the fiscal-year method set from
 * CJRRK_StateMethodFactory for AbstractDischargeDate's result and including it in stateResults,
 * null when no method set exists.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractDischargeDateState : cState
    {
        public CJRRK_AbstractDischargeDateState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50020", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractDischargeDate();

            stateResults.Include(stateResult);
        }
    }
}
