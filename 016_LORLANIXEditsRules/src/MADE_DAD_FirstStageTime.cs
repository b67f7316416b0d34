/*
 * Checks the first-stage time field using the fiscal-year rule set and records the outcome in the
 * caller's results object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_FirstStageTime : cState
    {
        public MADE_DAD_FirstStageTime(IModule module, bool externalOccurrence)
            : base(module, "FK12018", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The arguments match MADE_DAD_FirstStageDate, so the date and time checks receive the
            // same context.
            stateResults
                .Include(stateMethods?.MADE_FirstStageTime(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
