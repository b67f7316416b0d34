/*
 * Runs edit 11602 by passing the facility number and field FK30307, read with FieldEdit(1), to the
 * same-named method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11602 : cEdit
{
    public NACRS_DatePatientLeftED_11602(IModule module, bool externalOccurrence) : base(module, "11602", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The call is skipped when Create has no object for the fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11602(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1));
    }
}
