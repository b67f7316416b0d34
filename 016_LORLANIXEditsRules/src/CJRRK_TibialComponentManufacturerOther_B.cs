/*
 * Edit "36b" checks the same field FK51105 as "36a" but through
 * TibialComponentManufacturerOther_36_2 of the method set chosen by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentManufacturerOther_B : cEdit
    {
        public CJRRK_TibialComponentManufacturerOther_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "36b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null factory result skips this call, so FK51105 is never looked up.
            f?.TibialComponentManufacturerOther_36_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51105"].FieldEdits());
        }
    }
}
