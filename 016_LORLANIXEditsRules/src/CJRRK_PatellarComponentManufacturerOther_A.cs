/*
 * Edit "60a" hands field FK51305's FieldEdits(), the occurrence number and the messages to
 * PatellarComponentManufacturerOther_60_1 of the method set for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentManufacturerOther_A : cEdit
    {
        public CJRRK_PatellarComponentManufacturerOther_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "60a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null factory result skips this call, so FK51305 is never looked up.
            f?.PatellarComponentManufacturerOther_60_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51305"].FieldEdits());
        }
    }
}
