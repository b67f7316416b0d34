/*
 * Defines edit "04 06 05a". Validate passes FK20306 alone to EntryCode_04_06_05_A.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EntryCode_04_06_05_A : cEdit
{
    public SDS_EntryCode_04_06_05_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 06 05a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The record's FiscalYear picks the method object. A null from Create skips the check.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.EntryCode_04_06_05_A(
            messages,
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
