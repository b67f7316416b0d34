/*
 * Runs edit 12708 on the FieldEdits() of FK30704 and FK30706, along with the last result, through
 * the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_12708 : cEdit
    {
        public NACRS_ProblemCode_12708(IModule module, bool externalOccurrence) : base(module, "12708", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same field inputs as edit 127a12, with messages first. A null factory result skips
            // the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_12708(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30706"].FieldEdits());
        }
    }
}
