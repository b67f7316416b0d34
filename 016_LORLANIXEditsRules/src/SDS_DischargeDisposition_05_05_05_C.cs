/*
 * Defines edit "05 05 05c". It sends FK20405 and FK20305, the same inputs as 05 05 05b, to
 * DischargeDisposition_05_05_05_C.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDisposition_05_05_05_C : cEdit
{
    public SDS_DischargeDisposition_05_05_05_C(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 05 05c", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The difference from the b and d editions lies wholly in the called method. A null
        // factory result skips it.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDisposition_05_05_05_C(
            messages,
            Module.Fields["FK20405"].FieldEdit(1),
            Module.Fields["FK20305"].FieldEdit(1)
        );
    }
}
