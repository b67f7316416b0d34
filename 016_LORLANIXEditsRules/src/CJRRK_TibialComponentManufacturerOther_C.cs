/*
 * Edit "36c" is a two-field check: TibialComponentManufacturerOther_36_4 receives field FK51105's
 * FieldEdits() first and FK51104's second, letting one field be judged against the other.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentManufacturerOther_C : cEdit
    {
        public CJRRK_TibialComponentManufacturerOther_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "36c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Keep FK51105 before FK51104 to match the parameter order; a null factory result
            // skips both lookups.
            f?.TibialComponentManufacturerOther_36_4(
            messages,
            occurrenceNumber,
            Module.Fields["FK51105"].FieldEdits(),
            Module.Fields["FK51104"].FieldEdits());
        }
    }
}
