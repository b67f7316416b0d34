/*
 * Runs edit 127a02 with the same arguments as edit 127a01 (current period, messages, occurrence
 * number and FK30706's FieldEdits()), but calls the 127a02 method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCluster_127a02(IModule module, Boolean externalOccurrence) : cEdit(module, "127a02", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {

            // A null rule set skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCluster_127a02
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK30706"].FieldEdits()    
            );
        }
    }
}
