/*
 * Checks the smoking quit date with the fiscal-year rule set and adds the returned outcome to the
 * shared results object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingQuitDate : cState
    {
        public MADE_DAD_SmokingQuitDate(IModule module, bool externalOccurrence)
            : base(module, "FK12011", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK12023 is the key MADE_DAD_SmokingDuringPregnancy registers, so this check also
            // receives that field's edit.
            stateResults
                .Include(stateMethods?.MADE_SmokingQuitDate(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK12023"].FieldEdit()));
        }
    }
}
