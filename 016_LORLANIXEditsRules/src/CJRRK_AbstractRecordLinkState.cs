/*
 * Validates the field keyed FK50014 by asking the fiscal-year method set from
 * CJRRK_StateMethodFactory for AbstractRecordLink's result and including it in stateResults, null
 * when no method set exists.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractRecordLinkState : cState
    {
        public CJRRK_AbstractRecordLinkState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50014", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractRecordLink();

            stateResults.Include(stateResult);
        }
    }
}
