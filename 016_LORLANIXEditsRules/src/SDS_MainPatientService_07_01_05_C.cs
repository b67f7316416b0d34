/*
 * Defines edit "07 01 05c". Validate passes FK20903 and FK20305 to MainPatientService_07_01_05_C.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_05_C : cEdit
{
    public SDS_MainPatientService_07_01_05_C(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 05c", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The FiscalYear decides the implementation. A null from Create means the method is not
        // called.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_05_C(
            messages,
            Module.Fields["FK20903"].FieldEdit(1),
            Module.Fields["FK20305"].FieldEdit(1)
        );
    }
}
