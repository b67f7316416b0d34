/*
 * Edit "60c" is a two-field check: PatellarComponentManufacturerOther_60_4 receives field
 * FK51305's FieldEdits() first and FK51304's second, so the one can be judged against the other.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentManufacturerOther_C : cEdit
    {
        public CJRRK_PatellarComponentManufacturerOther_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "60c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Keep FK51305 before FK51304 to match the parameter order; a null factory result
            // skips both lookups.
            f?.PatellarComponentManufacturerOther_60_4(
            messages,
            occurrenceNumber,
            Module.Fields["FK51305"].FieldEdits(),
            Module.Fields["FK51304"].FieldEdits());
        }
    }
}
