/*
 * Edit "59b" validates the same field FK51304 as "59a" but through
 * PatellarComponentManufacturer_59_1, chosen by the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentManufacturer_B : cEdit
    {
        public CJRRK_PatellarComponentManufacturer_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "59b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set from Create skips this call, so FK51304 is not read.
            f?.PatellarComponentManufacturer_59_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51304"].FieldEdits());
        }
    }
}
