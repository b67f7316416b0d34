/*
 * Runs edit 11607 by sending the facility number and two pairs of fields to the same-named method
 * of the object chosen by fiscal year. The pairs are FK30307 with FK30308, and FK30206 with
 * FK30207, each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11607 : cEdit
{
    public NACRS_DatePatientLeftED_11607(IModule module, bool externalOccurrence) : base(module, "11607", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments are positional, so the FK30307/FK30308 pair must stay ahead of the
        // FK30206/FK30207 pair.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11607(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30206"].FieldEdit(1),
            Module.Fields["FK30207"].FieldEdit(1));
    }
}
