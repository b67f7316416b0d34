/*
 * Edit "61b" checks field FK51306 through PatellarComponentCatalogue_61_2, using the method set
 * picked by the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentCatalogue_B : cEdit
    {
        public CJRRK_PatellarComponentCatalogue_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "61b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When Create yields null, ?. skips this call without reading FK51306.
            f?.PatellarComponentCatalogue_61_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51306"].FieldEdits());
        }
    }
}
