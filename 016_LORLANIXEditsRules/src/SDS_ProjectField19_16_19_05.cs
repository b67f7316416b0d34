/*
 * Runs edit "16 19 05" by passing the occurrence number and FK21724, read through FieldEdits(), to
 * the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField19_16_19_05 : cEdit
    {
        public SDS_ProjectField19_16_19_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 19 05", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // occurrenceNumber is forwarded exactly as received, even for an external occurrence.
            // A null from Create skips the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField19_16_19_05(
                    messages,
                    occurrenceNumber,
                    this.Module.Fields["FK21724"].FieldEdits()
                );
        }
    }
}
