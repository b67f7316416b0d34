/*
 * Defines edit "07 01 04b". It extends 07 01 04a: after ProvinceStatCanCode and FK20903, it also
 * passes FK20014 to MainPatientService_07_01_04_B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_04_B : cEdit
{
    public SDS_MainPatientService_07_01_04_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 04b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The argument order must match the method's parameters. A null from Create for this
        // FiscalYear skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_04_B(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProvinceStatCanCode],
            Module.Fields["FK20903"].FieldEdit(1),
            Module.Fields["FK20014"].FieldEdit(1)
        );
    }
}
