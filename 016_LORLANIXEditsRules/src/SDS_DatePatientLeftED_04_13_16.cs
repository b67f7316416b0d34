/*
 * Defines edit "04 13 16". Validate holds no logic of its own: DatePatientLeftED_04_13_16 receives
 * FK20309 and then FK20310.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DatePatientLeftED_04_13_16 : cEdit
{
    public SDS_DatePatientLeftED_04_13_16(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 13 16", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The FiscalYear picks the implementation, and a null from Create means no check runs.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DatePatientLeftED_04_13_16(
            messages,
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20310"].FieldEdit(1)
        );
    }
}
