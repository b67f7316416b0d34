/*
 * Validates the field keyed FK59996: Validate passes the module element's IsProfile flag to
 * AbstractProfileName on the fiscal-year method set and includes the result, null if Create
 * returns null, in stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractProfileName : cState
    {
        public CJRRK_AbstractProfileName(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK59996", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractProfileName(Module.ModuleElement.IsProfile);

            stateResults.Include(stateResult);
        }
    }
}
