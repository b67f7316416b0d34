/*
 * Runs edit 11702 by passing the facility number and field FK30308, read with FieldEdit(1), to the
 * same-named method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_TimePatientLeftED_11702 : cEdit
{
    public NACRS_TimePatientLeftED_11702(IModule module, bool externalOccurrence) : base(module, "11702", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null, the ?. operator skips the call and no message is added.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimePatientLeftED_11702(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30308"].FieldEdit(1));
    }
}
