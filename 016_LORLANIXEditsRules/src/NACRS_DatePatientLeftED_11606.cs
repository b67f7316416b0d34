/*
 * Runs edit 11606 with the same inputs as edit 11605: the facility number and fields FK30307,
 * FK30308, FK30204 and FK30205, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11606 : cEdit
{
    public NACRS_DatePatientLeftED_11606(IModule module, bool externalOccurrence) : base(module, "11606", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null for the fiscal year, the ?. operator skips the call and no
        // message is added.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11606(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30204"].FieldEdit(1),
            Module.Fields["FK30205"].FieldEdit(1));
    }
}
