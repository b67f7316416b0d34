/*
 * Defines edit "07 01 05b". MainPatientService_07_01_05_B gets FK20903, FK20014 and FK20305, in
 * that order, each read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_05_B : cEdit
{
    public SDS_MainPatientService_07_01_05_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 05b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from the factory for the record's FiscalYear makes ?. skip the whole check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_05_B(
            messages,
            Module.Fields["FK20903"].FieldEdit(1),
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK20305"].FieldEdit(1)
        );
    }
}
