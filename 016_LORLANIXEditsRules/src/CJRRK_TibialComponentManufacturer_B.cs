/*
 * Edit "35b" validates the same field FK51104 as "35a" but through
 * TibialComponentManufacturer_35_1, chosen by the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentManufacturer_B : cEdit
    {
        public CJRRK_TibialComponentManufacturer_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "35b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set from Create skips this call without reading FK51104.
            f?.TibialComponentManufacturer_35_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51104"].FieldEdits());
        }
    }
}
