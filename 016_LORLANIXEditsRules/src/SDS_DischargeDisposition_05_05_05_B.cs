/*
 * Defines edit "05 05 05b". Validate passes FK20405 and FK20305 to
 * DischargeDisposition_05_05_05_B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDisposition_05_05_05_B : cEdit
{
    public SDS_DischargeDisposition_05_05_05_B(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 05 05b", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Editions c and d take the same two fields, so only the called method and the code "05 05
        // 05b" tell them apart.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDisposition_05_05_05_B(
            messages,
            Module.Fields["FK20405"].FieldEdit(1),
            Module.Fields["FK20305"].FieldEdit(1)
        );
    }
}
