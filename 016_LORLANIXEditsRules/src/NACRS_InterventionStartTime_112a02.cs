/*
 * Runs edit 112a02 by passing the facility number, messages, the caller's occurrence number and
 * all entries of the repeating fields FK30805 and FK30804 to the same-named fiscal-year method.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartTime_112a02 : cEdit
    {
        public NACRS_InterventionStartTime_112a02(IModule module, bool externalOccurrence) : base(module, "112a02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK30805 precedes FK30804 here, the reverse of the intervention start date edits. The
            // occurrence number is not reset for external occurrences.
            NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.InterventionStartTime_112a02(
                this.Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                messages,
                occurrenceNumber,
                this.Module.Fields["FK30805"].FieldEdits(),
                this.Module.Fields["FK30804"].FieldEdits());
        }
    }
}
