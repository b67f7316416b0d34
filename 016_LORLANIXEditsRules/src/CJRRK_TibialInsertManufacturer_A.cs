/*
 * Edit "47a" passes field FK51204's FieldEdits(), the occurrence number and the messages to
 * TibialInsertManufacturer_47_G of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturer_A : cEdit
    {
        public CJRRK_TibialInsertManufacturer_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "47a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When the factory returns null for the year, ?. skips the call and the FK51204
            // lookup.
            f?.TibialInsertManufacturer_47_G(
                messages,
                occurrenceNumber,
                Module.Fields["FK51204"].FieldEdits());
        }
    }
}
