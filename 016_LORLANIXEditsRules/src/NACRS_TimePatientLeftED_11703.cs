/*
 * Runs edit 11703 by passing the facility number, the record's MRN and field FK30308, read with
 * FieldEdit(1), to the same-named fiscal-year method.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_TimePatientLeftED_11703 : cEdit
{
    public NACRS_TimePatientLeftED_11703(IModule module, bool externalOccurrence) : base(module, "11703", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The MRN sits between the facility number and the field value, to match the target's
        // positional parameters.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimePatientLeftED_11703(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.ModuleElement.RecordElement[eRecordSettingKey.MRN],
            Module.Fields["FK30308"].FieldEdit(1));
    }
}
