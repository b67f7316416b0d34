/*
 * Runs edit 11805 with the same inputs as edit 11804: the facility number and fields FK30214,
 * FK30215, FK30210 and FK30211, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_AmbulanceArrivalDate_11805 : cEdit
{
    public NACRS_AmbulanceArrivalDate_11805(IModule module, bool externalOccurrence) : base(module, "11805", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null, the ?. operator skips the call, so no message can be raised
        // for that fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalDate_11805(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30214"].FieldEdit(1),
            Module.Fields["FK30215"].FieldEdit(1),
            Module.Fields["FK30210"].FieldEdit(1),
            Module.Fields["FK30211"].FieldEdit(1));
    }
}
