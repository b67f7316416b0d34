/*
 * Runs edit 11802 by sending the record's facility number and fields FK30214 and FK30202, each
 * read through FieldEdit(1), to the same-named method picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_AmbulanceArrivalDate_11802 : cEdit
{
    public NACRS_AmbulanceArrivalDate_11802(IModule module, bool externalOccurrence) : base(module, "11802", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments are positional, so FK30214 must stay ahead of FK30202 to match that
        // method's parameters.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalDate_11802(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30214"].FieldEdit(1),
            Module.Fields["FK30202"].FieldEdit(1));
    }
}
