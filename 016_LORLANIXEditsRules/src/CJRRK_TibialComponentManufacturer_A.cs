/*
 * Edit "35a" passes field FK51104's FieldEdits(), the occurrence number and the messages to
 * TibialComponentManufacturer_35_F of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentManufacturer_A : cEdit
    {
        public CJRRK_TibialComponentManufacturer_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "35a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When the factory returns null for the year, ?. skips the call and the FK51104
            // lookup.
            f?.TibialComponentManufacturer_35_F(
                messages,
                occurrenceNumber,
                Module.Fields["FK51104"].FieldEdits());
        }
    }
}
