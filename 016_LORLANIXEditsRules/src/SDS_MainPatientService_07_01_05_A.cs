/*
 * Defines edit "07 01 05a". Validate sends FK20903 alone to MainPatientService_07_01_05_A.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_05_A : cEdit
{
    public SDS_MainPatientService_07_01_05_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 05a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The method object is chosen by FiscalYear. If Create returns null, nothing runs.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_05_A(
            messages,
            Module.Fields["FK20903"].FieldEdit(1)
        );
    }
}
