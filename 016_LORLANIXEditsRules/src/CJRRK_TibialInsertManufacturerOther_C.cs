/*
 * Edit "48c" is a two-field check: TibialInsertManufacturerOther_48_4 receives field FK51205's
 * FieldEdits() first and FK51204's second, letting one field be judged against the other.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturerOther_C : cEdit
    {
        public CJRRK_TibialInsertManufacturerOther_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "48c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Keep FK51205 before FK51204 to match the parameter order; a null factory result
            // skips both lookups.
            f?.TibialInsertManufacturerOther_48_4(
                messages,
                occurrenceNumber,
                Module.Fields["FK51205"].FieldEdits(),
                Module.Fields["FK51204"].FieldEdits());
        }
    }
}
