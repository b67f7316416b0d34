/*
 * Edit "73c" is a two-field check: CementDetailNameOther_72_4 gets field FK51405's FieldEdits()
 * and, after them, those of FK51404, so it can judge one field against the other.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailNameOther_C : cEdit
    {
        public CJRRK_CementDetailNameOther_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "73c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Argument order matters here: FK51405 comes before FK51404, and a null factory result
            // skips both lookups.
            f?.CementDetailNameOther_72_4(
                messages,
                occurrenceNumber,
                Module.Fields["FK51405"].FieldEdits(),
                Module.Fields["FK51404"].FieldEdits());
        }
    }
}
