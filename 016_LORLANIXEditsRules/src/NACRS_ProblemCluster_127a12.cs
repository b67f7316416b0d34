/*
 * Runs edit 127a12 by passing the last result and the FieldEdits() of FK30704 and FK30706 to the
 * edit method the factory picks for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCluster_127a12 : cEdit
    {
        public NACRS_ProblemCluster_127a12(IModule module, bool externalOccurrence) : base(module, "127a12", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // messages comes first here, and no occurrence number is passed. A null factory result
            // skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCluster_127a12(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30706"].FieldEdits());
        }
    }
}
