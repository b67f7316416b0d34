/*
 * Defines edit "07 01 05d". MainPatientService_07_01_05_D gets FK20903 and FK20014, the same pair
 * as 07 01 04b without its province setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_05_D : cEdit
{
    public SDS_MainPatientService_07_01_05_D(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 05d", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // If no method object exists for the FiscalYear, ?. skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_05_D(
            messages,
            Module.Fields["FK20903"].FieldEdit(1),
            Module.Fields["FK20014"].FieldEdit(1)
        );
    }
}
