/*
 * Runs edit 3505 by passing the last result, the FieldEdit(1) value of FK30409 and the
 * FieldEdits() of FK30704 to the fiscal-year edit method from NACRS_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_VisitDisposition_3505 : cEdit
    {
        public NACRS_VisitDisposition_3505(IModule module, bool externalOccurrence) : base(module, "3505", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // messages comes first, and no occurrence number is passed. If Create returns null,
            // this edit adds nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitDisposition_3505(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30409"].FieldEdit(1),
                Module.Fields["FK30704"].FieldEdits());
        }
    }
}
