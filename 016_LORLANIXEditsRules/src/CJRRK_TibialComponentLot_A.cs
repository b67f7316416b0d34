/*
 * Edit "38a" passes field FK51107's FieldEdits(), the occurrence number and the messages to
 * TibialComponentLot_38_1 of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentLot_A : cEdit
    {
        public CJRRK_TibialComponentLot_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "38a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When Create yields null, ?. skips the call and the FK51107 lookup.
            f?.TibialComponentLot_38_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51107"].FieldEdits());
        }
    }
}
