/*
 * Runs edit "16 23 05b" by passing the occurrence number with FK21728, FK21729 and FK21703 to the
 * check method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField23_16_23_05_B: cEdit
    {
        public SDS_ProjectField23_16_23_05_B(IModule module, bool externalOccurrence) : base(module, "16 23 05b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Extends the 16 23 05 inputs with FK21729 and FK21703, all read via FieldEdits().
            // occurrenceNumber is passed unchanged, and a null from Create skips the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField23_16_23_05_B(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK21728"].FieldEdits(),
                    Module.Fields["FK21729"].FieldEdits(),
                    Module.Fields["FK21703"].FieldEdits()
                );
        }
    }
}
