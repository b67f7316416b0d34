/*
 * Edit "59a" passes field FK51304's FieldEdits(), the occurrence number and the messages to
 * PatellarComponentManufacturer_59_H of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentManufacturer_A : cEdit
    {
        public CJRRK_PatellarComponentManufacturer_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "59a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When the factory returns null for the year, ?. skips the call and the FK51304
            // lookup.
            f?.PatellarComponentManufacturer_59_H(
            messages,
            occurrenceNumber,
            Module.Fields["FK51304"].FieldEdits());
        }
    }
}
