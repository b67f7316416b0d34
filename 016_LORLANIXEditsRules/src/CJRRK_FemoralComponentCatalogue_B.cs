/*
 * Edit "25b" passes field FK51006's FieldEdits(), the occurrence number and the messages to
 * FemoralComponentCatalogue_25_2 of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentCatalogue_B : cEdit
    {
        public CJRRK_FemoralComponentCatalogue_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "25b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When Create returns null for the year, ?. skips the call and the FK51006 lookup.
            f?.FemoralComponentCatalogue_25_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51006"].FieldEdits());
        }
    }
}
