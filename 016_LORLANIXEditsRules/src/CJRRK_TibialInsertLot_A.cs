/*
 * Edit "50a" passes field FK51207's FieldEdits(), the occurrence number and the messages to
 * TibialInsertLot_50_1 of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertLot_A : cEdit
    {
        public CJRRK_TibialInsertLot_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "50a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When Create yields null, ?. skips the call and the FK51207 lookup.
            f?.TibialInsertLot_50_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51207"].FieldEdits());

        }
    }
}
