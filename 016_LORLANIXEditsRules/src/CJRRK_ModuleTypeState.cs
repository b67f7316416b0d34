/*
 * Validates the field keyed FK50002 by asking the fiscal-year method set for ModuleType's result
 * and including it in stateResults, null if CJRRK_StateMethodFactory.Create returns null.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_ModuleTypeState : cState
    {
        public CJRRK_ModuleTypeState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50002", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.ModuleType();

            stateResults.Include(stateResult);
        }
    }
}
