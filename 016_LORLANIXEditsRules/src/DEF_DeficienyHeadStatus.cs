/*
 * Adds the FK2070503 state from DEF_HeaderStatus for the record's fiscal year. No field values and
 * no occurrence number reach that call, so the occurrence number plays no part in it.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_DeficienyHeadStatus : cState
    {
        public DEF_DeficienyHeadStatus(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070503", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodsBase?.DEF_HeaderStatus());
        }
    }
}
