/*
 * Delegates the state check registered under FK2070411 to DEF_DeficiencyMessage for the record's
 * fiscal year. It passes stateResults, the occurrence number and all edits of FK2070403 and
 * FK2070410, and any results are added by that method.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_DeficiencyDetailMessage : cState
    {
        public DEF_DeficiencyDetailMessage(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070411", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateMethodsBase?.DEF_DeficiencyMessage(stateResults, occurrenceNumber, Module.Fields["FK2070403"].FieldEdits(), Module.Fields["FK2070410"].FieldEdits());
        }
    }
}
