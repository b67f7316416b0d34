/*
 * Validates the five-minute Apgar field through the rule methods chosen by the record's fiscal
 * year, adding the outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Apgar5Min : cState
    {
        public MADE_DAD_Apgar5Min(IModule module, bool externalOccurrence)
            : base(module, "FK12115", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The arguments match MADE_DAD_Apgar1Min exactly, so both Apgar checks see the same
            // context fields.
            stateResults
                .Include(stateMethods?.MADE_Apgar5Min(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
