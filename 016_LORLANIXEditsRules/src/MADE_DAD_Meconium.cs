/*
 * Validates the meconium field through the rule methods chosen by the record's fiscal year, adding
 * the returned outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Meconium : cState
    {
        public MADE_DAD_Meconium(IModule module, bool externalOccurrence)
            : base(module, "FK12113", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // It passes the FK10903 edits and the single FK10602 and FK10306 edits, with no
            // FK12105, unlike MADE_DAD_IntubationNotMeconium.
            stateResults
                .Include(stateMethods?.MADE_Meconium(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
