/*
 * Adds the FK2070304 state from DEF_ProviderStatus for the record's fiscal year. Like the provider
 * number state, it passes no field values and no occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_ProviderStatus : cState
    {
        public DEF_ProviderStatus(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070304", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodsBase?.DEF_ProviderStatus());
        }
    }
}
