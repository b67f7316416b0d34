/*
 * Defines edit "04 06 05b". EntryCode_04_06_05_B receives the record's ProvinceStatCanCode
 * setting, then field FK20306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EntryCode_04_06_05_B : cEdit
{
    public SDS_EntryCode_04_06_05_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 06 05b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The province value comes from RecordElement settings, not from Module.Fields. A null
        // factory result skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.EntryCode_04_06_05_B(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProvinceStatCanCode],
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
