/*
 * Runs edit 11609 by sending the facility number and two pairs of fields to the same-named method
 * of the fiscal-year object. The pairs are FK30307 with FK30308, and FK30210 with FK30211, each
 * read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11609 : cEdit
{
    public NACRS_DatePatientLeftED_11609(IModule module, bool externalOccurrence) : base(module, "11609", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments bind by position, and the ?. operator skips the call when Create returns
        // null.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11609(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30210"].FieldEdit(1),
            Module.Fields["FK30211"].FieldEdit(1));
    }
}
