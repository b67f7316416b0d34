/*
 * Edit "16-4" compares fields FK50121 and FK50115 through ChartNumber_16_4, taking FieldEdit(1) of
 * each and passing no occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_ChartNumber_D : cEdit
    {
        public CJRRK_ChartNumber_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16-4", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The occurrenceNumber argument to Validate is not forwarded; a null factory result
            // skips both field lookups.
            f?.ChartNumber_16_4(messages, Module.Fields["FK50121"].FieldEdit(1), Module.Fields["FK50115"].FieldEdit(1));
        }
    }
}
