/*
 * Defines edit "04 14 05". Validate sends FK20310 alone to TimePatientLeftED_04_14_05.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_TimePatientLeftED_04_14_05 : cEdit
{
    public SDS_TimePatientLeftED_04_14_05(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 14 05", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The FiscalYear picks the implementation. If Create returns null, ?. makes Validate a
        // no-op.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.TimePatientLeftED_04_14_05(
            messages,
            Module.Fields["FK20310"].FieldEdit(1)
        );
    }
}
