/*
 * Defines edit "04 13 17b". Like 04 13 17a it passes FK20309 and FK20310 first, but follows them
 * with FK20402 and FK20403 into DatePatientLeftED_04_13_17_B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DatePatientLeftED_04_13_17_B : cEdit
{
    public SDS_DatePatientLeftED_04_13_17_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 13 17b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The positional order matters to the called method. A null from the factory for this
        // FiscalYear skips the check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DatePatientLeftED_04_13_17_B(
            messages,
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20310"].FieldEdit(1),
            Module.Fields["FK20402"].FieldEdit(1),
            Module.Fields["FK20403"].FieldEdit(1)
        );
    }
}
