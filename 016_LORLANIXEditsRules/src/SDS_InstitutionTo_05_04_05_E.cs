/*
 * Runs edit 05 04 05E through the fiscal year's method set, passing the record's SubmitProvince
 * setting and FK20404 and FK20405, each as FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionTo_05_04_05_E : cEdit
{
    public SDS_InstitutionTo_05_04_05_E(IModule module, bool externalOccurrence) : base(module, "05 04 05E", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK20405 is also read by DischargeDisposition_05_05_05_G, and a null from Create skips
        // this check without any field lookup.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_05_04_05_E(messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
            Module.Fields["FK20404"].FieldEdit(1),
            Module.Fields["FK20405"].FieldEdit(1));
    }
}
