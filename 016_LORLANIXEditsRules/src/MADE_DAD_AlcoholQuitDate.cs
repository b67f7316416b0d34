/*
 * Checks the alcohol quit date with the rule method for the record's fiscal year and adds the
 * outcome to the shared results object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholQuitDate : cState
    {
        public MADE_DAD_AlcoholQuitDate(IModule module, bool externalOccurrence)
            : base(module, "FK12024", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK12012 is the key MADE_DAD_AlcoholDuringPregnancy registers, so this check also
            // receives that field's current edit as an argument.
            stateResults
                .Include(stateMethods?.MADE_AlcoholQuitDate(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK12012"].FieldEdit()));
        }
    }
}
