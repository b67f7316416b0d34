/*
 * Runs edit 127a04 with the current period, messages, occurrence number and the FieldEdits() of
 * FK30706 and then FK30704, through the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCluster_127a04(IModule module, Boolean externalOccurrence) : cEdit(module, "127a04", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Only the called method separates this edit from edit 127a03.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCluster_127a04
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
