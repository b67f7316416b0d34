/*
 * Edit "38b" validates field FK51107 through TibialComponentLot_38_2, using the method set
 * CJRR_EditMethodFactory returns for the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentLot_B : cEdit
    {
        public CJRRK_TibialComponentLot_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "38b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set skips this call, so FK51107 is not read.
            f?.TibialComponentLot_38_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51107"].FieldEdits());

        }
    }
}
