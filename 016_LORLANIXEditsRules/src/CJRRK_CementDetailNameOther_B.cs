/*
 * Edit "73b" checks field FK51405 through CementDetailNameOther_72_2, using the method set
 * CJRR_EditMethodFactory returns for the record's FiscalYear.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailNameOther_B : cEdit
    {
        public CJRRK_CementDetailNameOther_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "73b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set skips this call, so FK51405 is not read.
            f?.CementDetailNameOther_72_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51405"].FieldEdits());
        }
    }
}
