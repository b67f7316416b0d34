/*
 * Edit "72b" checks the same field FK51404 as "72a" but through CementDetailName_71_1 of the
 * method set chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailName_B : cEdit
    {
        public CJRRK_CementDetailName_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "72b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null factory result skips this call and its FK51404 lookup.
            f?.CementDetailName_71_1(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK51404"].FieldEdits());
        }
    }
}
