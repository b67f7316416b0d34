/*
 * Runs edit 127a03 by forwarding the current period, messages, occurrence number and the
 * FieldEdits() collections of FK30706 and FK30704 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCluster_127a03(IModule module, Boolean externalOccurrence) : cEdit(module, "127a03", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edits 127a04, 127a07 and 127a08 pass this same argument list to their own methods.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCluster_127a03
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
