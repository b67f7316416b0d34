/*
 * Defines edit "04 08 08". ReadmissionCode_04_08_08 receives the record's ProvinceStatCanCode
 * setting ahead of field FK20308.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ReadmissionCode_04_08_08 : cEdit
{
    public SDS_ReadmissionCode_04_08_08(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 08 08", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The province value is read from RecordElement settings. A null factory result for the
        // FiscalYear skips the check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.ReadmissionCode_04_08_08(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProvinceStatCanCode],
            Module.Fields["FK20308"].FieldEdit(1)
        );
    }
}
