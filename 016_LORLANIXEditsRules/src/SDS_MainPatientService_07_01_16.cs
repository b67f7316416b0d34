/*
 * Defines edit "07 01 16". Validate sends FK20903 alone to MainPatientService_07_01_16 on the
 * FiscalYear's method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_16 : cEdit
{
    public SDS_MainPatientService_07_01_16(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 16", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null factory result makes ?. skip the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_16(
            messages,
            Module.Fields["FK20903"].FieldEdit(1)
        );
    }
}
