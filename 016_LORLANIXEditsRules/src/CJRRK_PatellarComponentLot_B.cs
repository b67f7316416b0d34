/*
 * Edit "62b" validates the same field FK51307 as "62a" but through PatellarComponentLot_62_2 of
 * the method set chosen by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentLot_B : cEdit
    {
        public CJRRK_PatellarComponentLot_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "62b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set makes ?. skip the call and the FK51307 lookup.
            f?.PatellarComponentLot_62_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51307"].FieldEdits());

        }
    }
}
