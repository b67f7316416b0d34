/*
 * Adds the FK2070105 state returned by DEF_DeficiencyNumber for the record's fiscal year. That
 * call takes no field values, so the occurrence number passed to Validate plays no part in it.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_DeficiencyNumber : cState
    {
        public DEF_DeficiencyNumber(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070105", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodsBase?.DEF_DeficiencyNumber());
        }
    }
}
