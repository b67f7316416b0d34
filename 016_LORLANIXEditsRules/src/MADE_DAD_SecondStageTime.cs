/*
 * Checks the second-stage time field with the fiscal-year rule set and includes the returned
 * outcome in the caller's results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SecondStageTime : cState
    {
        public MADE_DAD_SecondStageTime(IModule module, bool externalOccurrence)
            : base(module, "FK12021", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Its arguments match MADE_DAD_SecondStageDate, so the date and time checks share the
            // same context.
            stateResults
                .Include(stateMethods?.MADE_SecondStageTime(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
