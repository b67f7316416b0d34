/*
 * Validates the field keyed FK50021: the record's fiscal year selects a method set,
 * AbstractDischargeTime supplies one result, and that result, null if Create returns null, is
 * included in stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractDischargeTimeState : cState
    {
        public CJRRK_AbstractDischargeTimeState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50021", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractDischargeTime();

            stateResults.Include(stateResult);
        }
    }
}
