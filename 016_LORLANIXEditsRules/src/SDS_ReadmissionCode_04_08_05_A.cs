/*
 * Defines edit "04 08 05a". Validate sends FK20308 alone to ReadmissionCode_04_08_05_A.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ReadmissionCode_04_08_05_A : cEdit
{
    public SDS_ReadmissionCode_04_08_05_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 08 05a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The method object depends on the record's FiscalYear. When Create returns null, nothing
        // is checked.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.ReadmissionCode_04_08_05_A(
            messages,
            Module.Fields["FK20308"].FieldEdit(1)
        );
    }
}
