/*
 * Runs edit 111a02 by sending the facility number, messages, the caller's occurrence number and
 * every entry of the repeating fields FK30804 and FK30805, read through FieldEdits(), to the
 * same-named fiscal-year method.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartDate_111a02 : cEdit
    {
        public NACRS_InterventionStartDate_111a02(IModule module, bool externalOccurrence) : base(module, "111a02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This edit does not reset occurrenceNumber for external occurrences; it is passed
            // exactly as received. The facility number comes before messages in this call.
            NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.InterventionStartDate_111a02(
                this.Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                messages,
                occurrenceNumber,
                this.Module.Fields["FK30804"].FieldEdits(),
                this.Module.Fields["FK30805"].FieldEdits());
        }
    }
}
