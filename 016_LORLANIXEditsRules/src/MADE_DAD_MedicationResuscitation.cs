/*
 * Validates the medication-resuscitation field using the fiscal-year rule set and adds its result
 * to the caller's results object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_MedicationResuscitation : cState
    {
        public MADE_DAD_MedicationResuscitation(IModule module, bool externalOccurrence)
            : base(module, "FK12109", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // It passes the same five inputs as the other resuscitation rules, ending with the
            // FK12105 edit registered by MADE_DAD_RoutineCare.
            stateResults
                .Include(stateMethods?.MADE_MedicationResuscitation(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit(), Module.Fields["FK12105"].FieldEdit()));
        }
    }
}
