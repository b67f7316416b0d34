/*
 * Defines edit "04 13 17a". Four fields, FK20309, FK20310, FK20302 and FK20303, go to
 * DatePatientLeftED_04_13_17_A in that order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DatePatientLeftED_04_13_17_A : cEdit
{
    public SDS_DatePatientLeftED_04_13_17_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 13 17a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Each field is read with FieldEdit(1) before the call. If Create returns null, ?. stops
        // before the method runs.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DatePatientLeftED_04_13_17_A(
            messages,
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20310"].FieldEdit(1),
            Module.Fields["FK20302"].FieldEdit(1),
            Module.Fields["FK20303"].FieldEdit(1)
        );
    }
}
