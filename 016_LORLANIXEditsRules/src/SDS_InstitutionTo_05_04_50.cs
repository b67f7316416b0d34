/*
 * Defines edit "05 04 50". It takes the same inputs as 05 04 05a, SubmitProvince, FK20404 and
 * FK20405, but calls InstitutionTo_05_04_50.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionTo_05_04_50 : cEdit
{
    public SDS_InstitutionTo_05_04_50(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 04 50", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Only the called method differs from 05 04 05a. A null from Create skips it.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.InstitutionTo_05_04_50(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
            Module.Fields["FK20404"].FieldEdit(1),
            Module.Fields["FK20405"].FieldEdit(1)
        );
    }
}
