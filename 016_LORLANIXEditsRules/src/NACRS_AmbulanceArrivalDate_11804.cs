/*
 * Runs edit 11804 by sending the facility number and four fields to the same-named method of the
 * object returned for the record's fiscal year. The fields are FK30214, FK30215, FK30210 and
 * FK30211, each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_AmbulanceArrivalDate_11804 : cEdit
{
    public NACRS_AmbulanceArrivalDate_11804(IModule module, bool externalOccurrence) : base(module, "11804", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The four field values are positional, and the call is skipped entirely when no object
        // exists for the fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalDate_11804(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30214"].FieldEdit(1),
            Module.Fields["FK30215"].FieldEdit(1),
            Module.Fields["FK30210"].FieldEdit(1),
            Module.Fields["FK30211"].FieldEdit(1));
    }
}
