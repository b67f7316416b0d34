/*
 * Defines edit "04 06 16". Validate sends FK20306 alone to EntryCode_04_06_16 on the object chosen
 * by FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EntryCode_04_06_16 : cEdit
{
    public SDS_EntryCode_04_06_16(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 06 16", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null, ?. skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.EntryCode_04_06_16(
            messages,
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
