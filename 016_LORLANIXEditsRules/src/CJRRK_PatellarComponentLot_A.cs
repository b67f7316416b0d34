/*
 * Edit "62a" passes field FK51307's FieldEdits(), the occurrence number and the messages to
 * PatellarComponentLot_62_1 of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentLot_A : cEdit
    {
        public CJRRK_PatellarComponentLot_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "62a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null for the year, the call and the FK51307 lookup are
            // skipped.
            f?.PatellarComponentLot_62_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51307"].FieldEdits());
        }
    }
}
