/*
 * Validates the field keyed FK50004: ModuleLink on the method set chosen by the record's fiscal
 * year supplies the result, which is included in stateResults and is null when Create returns
 * null.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_ModuleLinkState : cState
    {
        public CJRRK_ModuleLinkState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50004", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.ModuleLink();

            stateResults.Include(stateResult);
        }
    }
}
