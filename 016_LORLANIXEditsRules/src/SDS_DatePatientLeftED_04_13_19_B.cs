/*
 * Defines edit "04 13 19b". It mirrors 04 13 19a but pairs FK20309 with FK20402, passed to
 * DatePatientLeftED_04_13_19_B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DatePatientLeftED_04_13_19_B : cEdit
{
    public SDS_DatePatientLeftED_04_13_19_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 13 19b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null factory result for the FiscalYear skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DatePatientLeftED_04_13_19_B(
            messages,
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20402"].FieldEdit(1)
        );
    }
}
