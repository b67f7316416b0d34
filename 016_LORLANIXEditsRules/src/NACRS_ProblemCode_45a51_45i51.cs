/*
 * Runs edit 45a51_45i51 on the FieldEdits() of FK30704 and FK30703, passing messages, an
 * occurrence number and the last result to the edit method selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a51_45i51 : cEdit
    {
        public NACRS_ProblemCode_45a51_45i51(IModule module, bool externalOccurrence) : base(module, "45a51_45i51", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence true, the callee gets 0 for any incoming number, such as 7.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // The order is messages, occurrenceNumber, then LastResult. A null factory result
            // skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a51_45i51(messages, 
                occurrenceNumber,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30703"].FieldEdits());
        }
    }
}
