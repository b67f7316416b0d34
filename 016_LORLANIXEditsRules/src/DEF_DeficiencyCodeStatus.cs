/*
 * Hands the FK2070408 state check to DEF_DeficiencyCode for the record's fiscal year, passing
 * stateResults, the occurrence number and every FK2070408 edit. Validate calls no Include itself,
 * so any results are added by that method.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_DeficiencyCodeStatus : cState
    {
        public DEF_DeficiencyCodeStatus(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070408", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateMethodsBase?.DEF_DeficiencyCode(stateResults, occurrenceNumber, Module.Fields["FK2070408"].FieldEdits());
        }
    }
}
