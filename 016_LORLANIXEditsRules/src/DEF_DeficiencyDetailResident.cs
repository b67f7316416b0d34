/*
 * Delegates the FK2070412 state check to DEF_DeficiencyResident for the record's fiscal year. It
 * passes stateResults, the occurrence number, every FK2070403 edit and only the first edit of
 * FK2070305; results are added there, not in Validate.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_DeficiencyDetailResident : cState
    {
        public DEF_DeficiencyDetailResident(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070412", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateMethodsBase?.DEF_DeficiencyResident(stateResults, occurrenceNumber, Module.Fields["FK2070403"].FieldEdits(), Module.Fields["FK2070305"].FieldEdit(1));
        }
    }
}
