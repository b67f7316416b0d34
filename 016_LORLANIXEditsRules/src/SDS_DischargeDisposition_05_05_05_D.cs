/*
 * Defines edit "05 05 05d". FK20405 and FK20305 go to DischargeDisposition_05_05_05_D, matching
 * the b and c editions.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDisposition_05_05_05_D : cEdit
{
    public SDS_DischargeDisposition_05_05_05_D(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 05 05d", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The FiscalYear picks the implementation. If none exists, ?. leaves Validate doing
        // nothing.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDisposition_05_05_05_D(
            messages,
            Module.Fields["FK20405"].FieldEdit(1),
            Module.Fields["FK20305"].FieldEdit(1)
        );
    }
}
