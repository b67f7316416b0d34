/*
 * Defines edit "04 13 08". DatePatientLeftED_04_13_08 gets a record setting, ProvinceStatCanCode,
 * ahead of fields FK20309 and FK20310.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DatePatientLeftED_04_13_08 : cEdit
{
    public SDS_DatePatientLeftED_04_13_08(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 13 08", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The province value comes from the record's settings through eRecordSettingKey, not from
        // Module.Fields. A null factory result skips the whole call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DatePatientLeftED_04_13_08(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProvinceStatCanCode],
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20310"].FieldEdit(1)
        );
    }
}
