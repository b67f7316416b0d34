/*
 * Runs edit "16 13 19" by passing the occurrence number, nine project fields read with
 * FieldEdits() and FK20402 read with FieldEdit(1) to the check method for the record's fiscal
 * year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField13_16_13_19: cEdit
    {

        public SDS_ProjectField13_16_13_19(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 13 19", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external occurrence is checked as occurrence 0; for instance, an incoming 3
            // becomes 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The nine FieldEdits() arguments are those of the 16 13 05b edit, in the same order,
            // with FK20402 appended last. If Create returns null, nothing is read.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField13_16_13_19(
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
                    this.Module.Fields["FK21703"].FieldEdits(),
                    this.Module.Fields["FK20402"].FieldEdit(1)
                );
        }
    }
}
