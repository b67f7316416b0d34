/*
 * Runs edit 11610 with the same inputs as edit 11609: the facility number and fields FK30307,
 * FK30308, FK30210 and FK30211, each read with FieldEdit(1). Only the fiscal-year method it calls
 * is different.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11610 : cEdit
{
    public NACRS_DatePatientLeftED_11610(IModule module, bool externalOccurrence) : base(module, "11610", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null result from Create means this edit does nothing for that fiscal year.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11610(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30210"].FieldEdit(1),
            Module.Fields["FK30211"].FieldEdit(1));
    }
}
