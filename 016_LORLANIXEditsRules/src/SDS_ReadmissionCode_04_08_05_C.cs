/*
 * Defines edit "04 08 05c". It passes FK20308 and FK20306, the same inputs as 04 08 05b, to
 * ReadmissionCode_04_08_05_C.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ReadmissionCode_04_08_05_C : cEdit
{
    public SDS_ReadmissionCode_04_08_05_C(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 08 05c", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Only the called method differs from edition b. A null from Create skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.ReadmissionCode_04_08_05_C(
            messages,
            Module.Fields["FK20308"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
