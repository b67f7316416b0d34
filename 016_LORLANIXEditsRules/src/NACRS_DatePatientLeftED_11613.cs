/*
 * Runs edit 11613 by sending the facility number and two pairs of fields to the same-named method
 * of the fiscal-year object. The pairs are FK30307 with FK30308, and FK30305 with FK30306, each
 * read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11613 : cEdit
{
    public NACRS_DatePatientLeftED_11613(IModule module, bool externalOccurrence) : base(module, "11613", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments bind by position, so FK30305 and FK30306 must stay after the
        // FK30307/FK30308 pair.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11613(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30305"].FieldEdit(1),
            Module.Fields["FK30306"].FieldEdit(1));
    }
}
