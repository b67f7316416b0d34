/*
 * Defines edit "07 01 04a". MainPatientService_07_01_04_A receives the record's
 * ProvinceStatCanCode setting and then field FK20903.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_04_A : cEdit
{
    public SDS_MainPatientService_07_01_04_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 04a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The province comes from the record's settings, not from a field. A null factory result
        // skips the check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_04_A(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProvinceStatCanCode],
            Module.Fields["FK20903"].FieldEdit(1)
        );
    }
}
