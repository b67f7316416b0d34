/*
 * Runs edit "16 13 05b" by passing the occurrence number, the eight fields FK21716 to FK21725 and
 * FK21703 to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField13_16_13_05_B : cEdit
    {
        public SDS_ProjectField13_16_13_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 13 05b", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence, the number is set to 0 before being passed, so an
            // incoming 2 becomes 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Every module field here goes through FieldEdits(). The 16 13 19 edit takes these
            // same nine plus FK20402. A null from Create skips all lookups.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField13_16_13_05_B(
                    messages,
                    occurrenceNumber,
                    this.Module.Fields["FK21716"].FieldEdits(),
                    this.Module.Fields["FK21717"].FieldEdits(),
                    this.Module.Fields["FK21718"].FieldEdits(),
                    this.Module.Fields["FK21719"].FieldEdits(),
                    this.Module.Fields["FK21720"].FieldEdits(),
                    this.Module.Fields["FK21723"].FieldEdits(),
                    this.Module.Fields["FK21724"].FieldEdits(),
                    this.Module.Fields["FK21725"].FieldEdits(),
                    this.Module.Fields["FK21703"].FieldEdits()
                );
        }
    }
}
