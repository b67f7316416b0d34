/*
 * Runs edit 11603 by passing the facility number, the record's MRN and field FK30307, read with
 * FieldEdit(1), to the same-named method of the fiscal-year object.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11603 : cEdit
{
    public NACRS_DatePatientLeftED_11603(IModule module, bool externalOccurrence) : base(module, "11603", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Unlike edit 11602, this edit also sends the MRN, placed between the facility number and
        // the field value. The ?. operator skips the call when Create returns null.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11603(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.ModuleElement.RecordElement[eRecordSettingKey.MRN],
            Module.Fields["FK30307"].FieldEdit(1));
    }
}
