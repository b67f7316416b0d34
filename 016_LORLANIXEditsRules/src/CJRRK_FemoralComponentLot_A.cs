/*
 * Edit "26a" validates field FK51007 through FemoralComponentLot_26_1, using the method set
 * CJRR_EditMethodFactory returns for the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_FemoralComponentLot_A : cEdit
    {
        public CJRRK_FemoralComponentLot_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "26a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set skips this call, so FK51007 is not read.
            f?.FemoralComponentLot_26_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51007"].FieldEdits());
        }
    }
}
