/*
 * Runs edit 45a50_45i50 on the FieldEdits() of FK30704 and FK30703, passing messages, an
 * occurrence number and the last result to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a50_45i50 : cEdit
    {
        public NACRS_ProblemCode_45a50_45i50(IModule module, bool externalOccurrence) : base(module, "45a50_45i50", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An externally flagged edit sends 0 rather than the caller's number, so 3 becomes 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // The parameter order here is messages, occurrenceNumber, then LastResult, unlike the
            // edits that put LastResult first.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a50_45i50(messages,
                occurrenceNumber,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30703"].FieldEdits());
        }
    }
}
