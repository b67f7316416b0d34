/*
 * Edit "72a" passes field FK51404's FieldEdits(), the occurrence number and the messages to
 * CementDetailName_71_I of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailName_A : cEdit
    {
        public CJRRK_CementDetailName_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "72a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, ?. skips the call and FK51404 is never looked up.
            f?.CementDetailName_71_I(
                messages,
                occurrenceNumber,
                Module.Fields["FK51404"].FieldEdits());
        }
    }
}
