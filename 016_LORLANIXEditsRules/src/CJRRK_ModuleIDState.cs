/*
 * Validates the field keyed FK50003 by calling ModuleID on the fiscal-year method set and
 * including the result, or null when no method set exists, in stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_ModuleIDState : cState
    {
        public CJRRK_ModuleIDState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50003", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.ModuleID();

            stateResults.Include(stateResult);
        }
    }
}
