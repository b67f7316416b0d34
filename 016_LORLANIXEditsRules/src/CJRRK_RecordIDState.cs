/*
 * Validates the field keyed FK50001: RecordID on the fiscal-year method set supplies one result,
 * which is included in stateResults and is null when no method set exists.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_RecordIDState : cState
    {
        public CJRRK_RecordIDState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50001", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.RecordID();

            stateResults.Include(stateResult);
        }
    }
}
