/*
 * Edit "37b" checks the same field FK51106 as "37a" but through TibialComponentCatalogue_37_2 of
 * the method set picked by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentCatalogue_B : cEdit
    {
        public CJRRK_TibialComponentCatalogue_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "37b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null factory result skips this call without reading FK51106.
            f?.TibialComponentCatalogue_37_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51106"].FieldEdits());

        }
    }
}
