/*
 * Runs edit 11801 on the current record by sending its facility number and the FieldEdit(1) value
 * of field FK30214 to the same-named method of the object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_AmbulanceArrivalDate_11801 : cEdit
{
    public NACRS_AmbulanceArrivalDate_11801(IModule module, bool externalOccurrence) : base(module, "11801", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The null-conditional call means that when Create returns null for this fiscal year, no
        // check runs and nothing is added to messages.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalDate_11801(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30214"].FieldEdit(1));
    }
}
