/*
 * Runs edit 4618 on the FieldEdits() of FK30806, FK30704 and FK30703, passing the last result and
 * an occurrence number to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionCode_4618 : cEdit
    {
        public NACRS_InterventionCode_4618(IModule module, bool externalOccurrence) : base(module, "4618", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an externally flagged edit the occurrence number is replaced by 0 before the
            // call, so a caller's 2 arrives as 0. Otherwise it passes through unchanged.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_4618(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30806"].FieldEdits(),
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30703"].FieldEdits());
        }
    }
}
