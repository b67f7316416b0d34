/*
 * Runs edit "16 24 05" by passing the occurrence number and FK21729, read through FieldEdits(), to
 * the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField24_16_24_05: cEdit
    {
        public SDS_ProjectField24_16_24_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 24 05", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // occurrenceNumber is forwarded exactly as received, even for an external occurrence.
            // A null from Create skips the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField24_16_24_05(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK21729"].FieldEdits()
                );
        }
    }
}
