/*
 * Runs edit 11605 by sending the facility number and two pairs of fields to the same-named method
 * of the object picked by fiscal year. The pairs are FK30307 with FK30308, and FK30204 with
 * FK30205, each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11605 : cEdit
{
    public NACRS_DatePatientLeftED_11605(IModule module, bool externalOccurrence) : base(module, "11605", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Keep the order of the pairs as shown, since the target method binds its parameters by
        // position.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11605(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30308"].FieldEdit(1),
            Module.Fields["FK30204"].FieldEdit(1),
            Module.Fields["FK30205"].FieldEdit(1));
    }
}
