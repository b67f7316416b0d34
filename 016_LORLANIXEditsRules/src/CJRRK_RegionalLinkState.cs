/*
 * Validates the field keyed FK50012: Validate asks the fiscal-year method set from
 * CJRRK_StateMethodFactory for RegionalLink's result and includes it, or null, in stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_RegionalLinkState : cState
    {
        public CJRRK_RegionalLinkState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50012", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.RegionalLink();

            stateResults.Include(stateResult);
        }
    }
}
