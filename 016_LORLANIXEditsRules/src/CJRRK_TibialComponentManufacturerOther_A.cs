/*
 * Edit "36a" hands field FK51105's FieldEdits(), the occurrence number and the messages to
 * TibialComponentManufacturerOther_36_1 of the method set for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentManufacturerOther_A : cEdit
    {
        public CJRRK_TibialComponentManufacturerOther_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "36a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null for the year, ?. skips the call and the FK51105 lookup.
            f?.TibialComponentManufacturerOther_36_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51105"].FieldEdits());
        }
    }
}
