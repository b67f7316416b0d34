/*
 * Runs edit 127a07 by passing the current period, messages, occurrence number and all FieldEdits()
 * of FK30706 and FK30704 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCluster_127a07(IModule module, Boolean externalOccurrence) : cEdit(module, "127a07", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // If Create returns null, no check runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCluster_127a07
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK30706"].FieldEdits(),
                Module.Fields["FK30704"].FieldEdits()
            );
        }
    }
}
