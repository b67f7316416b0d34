/*
 * Edit "73a" hands field FK51405's FieldEdits(), the occurrence number and the messages to
 * CementDetailNameOther_72_1 of the method set picked by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailNameOther_A : cEdit
    {
        public CJRRK_CementDetailNameOther_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "73a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When the factory returns null for the year, ?. skips the call and the FK51405
            // lookup.
            f?.CementDetailNameOther_72_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51405"].FieldEdits());
        }
    }
}
