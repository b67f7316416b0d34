/*
 * Runs edit 11611 by sending the facility number and two pairs of fields to the same-named method
 * of the object chosen by fiscal year. The pairs are FK30307 with FK30308, and FK30502 with
 * FK30503, each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11611 : cEdit
{
    public NACRS_DatePatientLeftED_11611(IModule module, bool externalOccurrence) : base(module, "11611", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The order of the field values must match the target method's parameter list, since they
        // bind by position.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11611(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30502"].FieldEdit(1),
            Module.Fields["FK30503"].FieldEdit(1));
    }
}
