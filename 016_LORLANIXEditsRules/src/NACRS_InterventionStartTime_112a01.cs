/*
 * Runs edit 112a01 by passing the facility number, messages, the caller's occurrence number and
 * all entries of the repeating field FK30805, read through FieldEdits(), to the same-named method
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartTime_112a01 : cEdit
    {
        public NACRS_InterventionStartTime_112a01(IModule module, bool externalOccurrence) : base(module, "112a01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is passed as received, with no reset for external occurrences.
            NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.InterventionStartTime_112a01(
                this.Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                messages,
                occurrenceNumber,
                this.Module.Fields["FK30805"].FieldEdits());
        }
    }
}
