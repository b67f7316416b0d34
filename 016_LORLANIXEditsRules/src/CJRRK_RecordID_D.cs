/*
 * Edit "1-7" compares fields FK50001 and FK50115 through RecordID_1_7, taking FieldEdit(1) of each
 * without any occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_RecordID_D : cEdit
    {
        public CJRRK_RecordID_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "1-7", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Validate's occurrenceNumber is not forwarded; a null factory result skips the call
            // and both lookups.
            f?.RecordID_1_7(messages, Module.Fields["FK50001"].FieldEdit(1), Module.Fields["FK50115"].FieldEdit(1));
        }
    }
}
