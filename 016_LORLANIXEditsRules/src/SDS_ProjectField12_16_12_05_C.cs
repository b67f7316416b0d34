/*
 * Runs edit "16 12 05c" by passing the occurrence number with FK21715 and FK21703 to the check
 * method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField12_16_12_05_C: cEdit
    {

        public SDS_ProjectField12_16_12_05_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 12 05c", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External occurrences reach the check as occurrence 0, so a call with 5 passes 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Takes the same two FieldEdits() inputs as the 16 12 05b edit, but without the site
            // of occurrence field.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField12_16_12_05_C(
                    messages,
                    occurrenceNumber,
                    this.Module.Fields["FK21715"].FieldEdits(),
                    this.Module.Fields["FK21703"].FieldEdits()
                );
        }
    }
}
