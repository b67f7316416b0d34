/*
 * Runs edit 4619 on the FieldEdits() of FK30806 and FK30704, passing the last result and an
 * occurrence number to the edit method chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionCode_4619 : cEdit
    {
        public NACRS_InterventionCode_4619(IModule module, bool externalOccurrence) : base(module, "4619", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, any incoming occurrence number, such as 5, is forwarded
            // as 0. A null factory result skips the whole check.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_4619(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30806"].FieldEdits(),
                Module.Fields["FK30704"].FieldEdits());
        }
    }
}
