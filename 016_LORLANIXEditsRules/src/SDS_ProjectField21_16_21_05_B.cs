/*
 * Runs edit "16 21 05b" by passing the occurrence number with FK21726, FK21727 and FK21703 to the
 * check method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField21_16_21_05_B: cEdit
    {
        public SDS_ProjectField21_16_21_05_B(IModule module, bool externalOccurrence) : base(module, "16 21 05b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Extends the 16 21 05 inputs with FK21727 and FK21703, all read via FieldEdits().
            // occurrenceNumber is passed unchanged.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField21_16_21_05_B(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK21726"].FieldEdits(),
                    Module.Fields["FK21727"].FieldEdits(),
                    Module.Fields["FK21703"].FieldEdits()
            );
        }
    }
}
