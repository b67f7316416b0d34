/*
 * Delegates the FK2070405 state check to DEF_DetailStartDate for the record's fiscal year. It
 * passes stateResults, the occurrence number and every FK2070405 edit, so any results are added by
 * that method.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_DetailStartDateState : cState
    {
        public DEF_DetailStartDateState(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070405", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateMethodsBase?.DEF_DetailStartDate(stateResults, occurrenceNumber, Module.Fields["FK2070405"].FieldEdits());
        }
    }
}
