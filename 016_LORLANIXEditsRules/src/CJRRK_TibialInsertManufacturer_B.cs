/*
 * Edit "47b" validates the same field FK51204 as "47a" but through TibialInsertManufacturer_47_2,
 * chosen by the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturer_B : cEdit
    {
        public CJRRK_TibialInsertManufacturer_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "47b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set from Create skips this call without reading FK51204.
            f?.TibialInsertManufacturer_47_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51204"].FieldEdits());
        }
    }
}
