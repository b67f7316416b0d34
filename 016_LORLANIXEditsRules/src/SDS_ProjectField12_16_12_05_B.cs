/*
 * Runs edit "16 12 05b" by passing the occurrence number, FK21715, FK21703 and the site of
 * occurrence to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField12_16_12_05_B: cEdit
    {

        public SDS_ProjectField12_16_12_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 12 05b", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external occurrence is passed on as occurrence 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Adds FK20405, read with FieldEdit(1), to the two FieldEdits() inputs it shares with
            // the 16 12 05c edit. Nothing is read when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField12_16_12_05_B(
                    messages,
                    occurrenceNumber,
                    this.Module.Fields["FK21715"].FieldEdits(),
                    this.Module.Fields["FK21703"].FieldEdits(),
                    this.Module.Fields["FK20405"].FieldEdit(1) // SITE OF OCCURRENCE
                );
        }
    }
}
