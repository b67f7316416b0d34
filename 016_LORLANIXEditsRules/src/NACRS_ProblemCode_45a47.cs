/*
 * Runs edit 45a47 by passing the last result, the occurrence number and the FieldEdits() of
 * FK30704 to the edit method chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a47 : cEdit
    {
        public NACRS_ProblemCode_45a47(IModule module, bool externalOccurrence) : base(module, "45a47", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded as received. If Create returns null, nothing runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a47(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30704"].FieldEdits());
        }
    }
}
