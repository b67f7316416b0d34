/*
 * Defines edit "07 01 13a". Validate hands FK20903 and then FK20306 to
 * MainPatientService_07_01_13_A.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_13_A : cEdit
{
    public SDS_MainPatientService_07_01_13_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "07 01 13a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The record's FiscalYear selects the object. A null result means no check runs.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.MainPatientService_07_01_13_A(
            messages,
            Module.Fields["FK20903"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
