/*
 * Runs edit 11704 by passing the facility number and fields FK30308 and FK30307, each read with
 * FieldEdit(1), to the same-named method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_TimePatientLeftED_11704 : cEdit
{
    public NACRS_TimePatientLeftED_11704(IModule module, bool externalOccurrence) : base(module, "11704", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Here FK30308 comes before FK30307, the reverse of the date-left edits. Keep this order
        // when changing the call.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimePatientLeftED_11704(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30307"].FieldEdit(1));
    }
}
