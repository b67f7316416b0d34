/*
 * Edit "49a" hands field FK51206's FieldEdits(), the occurrence number and the messages to
 * TibialInsertCatalogue_49_1 of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertCatalogue_A : cEdit
    {
        public CJRRK_TibialInsertCatalogue_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "49a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null for the year, ?. skips the call and the FK51206 lookup.
            f?.TibialInsertCatalogue_49_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51206"].FieldEdits());

        }
    }
}
