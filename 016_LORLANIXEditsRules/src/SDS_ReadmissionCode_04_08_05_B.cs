/*
 * Defines edit "04 08 05b". ReadmissionCode_04_08_05_B receives FK20308 and FK20306, each read
 * through FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ReadmissionCode_04_08_05_B : cEdit
{
    public SDS_ReadmissionCode_04_08_05_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 08 05b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Edition c takes the same two fields, so the called method alone separates them. A null
        // factory result skips this one.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.ReadmissionCode_04_08_05_B(
            messages,
            Module.Fields["FK20308"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
