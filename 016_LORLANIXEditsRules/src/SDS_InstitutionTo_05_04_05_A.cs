/*
 * Defines edit "05 04 05a". InstitutionTo_05_04_05_A receives the record's SubmitProvince setting,
 * followed by fields FK20404 and FK20405.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionTo_05_04_05_A : cEdit
{
    public SDS_InstitutionTo_05_04_05_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 04 05a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // SubmitProvince is a different setting key from the ProvinceStatCanCode used by other
        // edits. A null from Create skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.InstitutionTo_05_04_05_A(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
            Module.Fields["FK20404"].FieldEdit(1),
            Module.Fields["FK20405"].FieldEdit(1)
        );
    }
}
