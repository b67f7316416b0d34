/*
 * Runs edit 11617, which checks fields FK30307 and FK30308 against every entry of the repeating
 * fields FK30804 and FK30805. The edit sends the facility number, messages and an occurrence
 * number to the same-named fiscal-year method.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class NACRS_DatePatientLeftED_11617 : cEdit
    {
        public NACRS_DatePatientLeftED_11617(IModule module, bool externalOccurrence) : base(module, "11617", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built with externalOccurrence true, the occurrence number is
            // forced to 0 before the call. Otherwise the caller's value is passed as given.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // This call puts the facility number before messages, unlike most edits here. FK30804
            // and FK30805 are read with FieldEdits(), while FK30307 and FK30308 use FieldEdit(1).
            NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11617(
                this.Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                messages,
                occurrenceNumber,
                this.Module.Fields["FK30307"].FieldEdit(1),
                this.Module.Fields["FK30308"].FieldEdit(1),
                this.Module.Fields["FK30804"].FieldEdits(),
                this.Module.Fields["FK30805"].FieldEdits());
        }
    }

}
