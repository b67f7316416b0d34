/*
 * Edit "48b" checks the same field FK51205 as "48a" but through TibialInsertManufacturerOther_48_2
 * of the method set chosen by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturerOther_B : cEdit
    {
        public CJRRK_TibialInsertManufacturerOther_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "48b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null factory result skips this call, so FK51205 is never looked up.
            f?.TibialInsertManufacturerOther_48_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51205"].FieldEdits());
        }
    }
}
