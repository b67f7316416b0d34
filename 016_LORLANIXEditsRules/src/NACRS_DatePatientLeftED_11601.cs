/*
 * Runs edit 11601 by sending two record settings, the facility number and the MRN, to the
 * same-named method of the object chosen by fiscal year. It also sends fields FK30307 and FK30409,
 * each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules;

public class NACRS_DatePatientLeftED_11601 : cEdit
{
    public NACRS_DatePatientLeftED_11601(IModule module, bool externalOccurrence) : base(module, "11601", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The MRN goes right after the facility number, ahead of the field values, to match the
        // target method's parameter order.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11601(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
            Module.ModuleElement.RecordElement[eRecordSettingKey.MRN],
            Module.Fields["FK30307"].FieldEdit(1),
            Module.Fields["FK30409"].FieldEdit(1));
    }
}
