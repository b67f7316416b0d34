/*
 * Edit "26b" checks the same field FK51007 as "26a" but through FemoralComponentLot_26_2, together
 * with the occurrence number and messages.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentLot_B : cEdit
    {
        public CJRRK_FemoralComponentLot_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "26b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, ?. skips the call and the field lookup.
            f?.FemoralComponentLot_26_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51007"].FieldEdits());
        }
    }
}
