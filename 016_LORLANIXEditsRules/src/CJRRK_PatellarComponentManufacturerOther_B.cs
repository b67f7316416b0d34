/*
 * Edit "60b" checks field FK51305 through PatellarComponentManufacturerOther_60_2, using the
 * method set CJRR_EditMethodFactory returns for the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentManufacturerOther_B : cEdit
    {
        public CJRRK_PatellarComponentManufacturerOther_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "60b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If Create returns null for the year, ?. skips the call and the FK51305 lookup.
            f?.PatellarComponentManufacturerOther_60_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51305"].FieldEdits());
        }
    }
}
