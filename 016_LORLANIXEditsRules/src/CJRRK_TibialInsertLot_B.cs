/*
 * Edit "50b" validates field FK51207 through TibialInsertLot_50_2, using the method set
 * CJRR_EditMethodFactory returns for the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertLot_B : cEdit
    {
        public CJRRK_TibialInsertLot_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "50b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set skips this call without reading FK51207.
            f?.TibialInsertLot_50_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51207"].FieldEdits());

        }
    }
}
