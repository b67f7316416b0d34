/*
 * Adds the FK2070302 state from DEF_ProviderNumber for the record's fiscal year. The call takes no
 * field values, so the occurrence number has no effect on it.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_ProviderNumber : cState
    {
        public DEF_ProviderNumber(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070302", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodsBase?.DEF_ProviderNumber());
        }
    }
}
