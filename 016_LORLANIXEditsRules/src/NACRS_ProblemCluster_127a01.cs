/*
 * Runs edit 127a01 by passing the current period, messages, occurrence number and every
 * FieldEdits() entry of FK30706 to the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCluster_127a01(IModule module, Boolean externalOccurrence) : cEdit(module, "127a01", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {

            // Edit 127a02 sends identical arguments to its own method.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCluster_127a01
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK30706"].FieldEdits()   
            );
        }
    }
}
