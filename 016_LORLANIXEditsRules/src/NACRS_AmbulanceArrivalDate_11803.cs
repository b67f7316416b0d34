/*
 * Runs edit 11803 by passing the facility number and fields FK30214 and FK30215, each read with
 * FieldEdit(1), to the fiscal-year method of the same name.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_AmbulanceArrivalDate_11803 : cEdit
{
    public NACRS_AmbulanceArrivalDate_11803(IModule module, bool externalOccurrence) : base(module, "11803", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // If Create gives null for the fiscal year, the ?. operator skips the call. The order
        // FK30214 then FK30215 follows the target's parameter order.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalDate_11803(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30214"].FieldEdit(1),
            Module.Fields["FK30215"].FieldEdit(1));
    }
}
