/*
 * Edit "75a" passes field FK51407's FieldEdits(), the occurrence number and the messages to
 * CementDetailLot_74_1, chosen through CJRR_EditMethodFactory by the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailLot_A : cEdit
    {
        public CJRRK_CementDetailLot_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "75a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If Create yields null, this call and the FK51407 lookup are skipped.
            f?.CementDetailLot_74_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51407"].FieldEdits());
        }
    }
}
