/*
 * Edit "48a" hands field FK51205's FieldEdits(), the occurrence number and the messages to
 * TibialInsertManufacturerOther_48_1 of the method set for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturerOther_A : cEdit
    {
        public CJRRK_TibialInsertManufacturerOther_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "48a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null for the year, ?. skips the call and the FK51205 lookup.
            f?.TibialInsertManufacturerOther_48_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51205"].FieldEdits());
        }
    }
}
