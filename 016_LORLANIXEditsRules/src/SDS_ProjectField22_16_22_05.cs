/*
 * Runs edit "16 22 05" by passing the occurrence number and FK21727, read through FieldEdits(), to
 * the check method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ProjectField22_16_22_05: cEdit
    {

        public SDS_ProjectField22_16_22_05(IModule module, bool externalOccurrence) : base(module, "16 22 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number goes through untouched, and no call is made when Create
            // returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ProjectField22_16_22_05(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK21727"].FieldEdits()
            );
        }
    }
}
