/*
 * Edit "49b" checks the same field FK51206 as "49a" but through TibialInsertCatalogue_49_2 of the
 * method set picked by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertCatalogue_B : cEdit
    {
        public CJRRK_TibialInsertCatalogue_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "49b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null factory result skips this call, so FK51206 is not read.
            f?.TibialInsertCatalogue_49_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51206"].FieldEdits());

        }
    }
}
