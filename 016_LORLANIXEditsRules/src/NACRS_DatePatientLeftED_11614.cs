/*
 * Runs edit 11614 with the same inputs as edit 11613: the facility number and fields FK30307,
 * FK30308, FK30305 and FK30306, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11614 : cEdit
{
    public NACRS_DatePatientLeftED_11614(IModule module, bool externalOccurrence) : base(module, "11614", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null result from Create skips the call for that fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11614(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1));
    }
}
