/*
 * Defines edit "05 05 05a". DischargeDisposition_05_05_05_A gets FK20405 and FK20014, each read
 * with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDisposition_05_05_05_A : cEdit
{
    public SDS_DischargeDisposition_05_05_05_A(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 05 05a", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // When the factory returns null for the record's FiscalYear, no check is made.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDisposition_05_05_05_A(
            messages,
            Module.Fields["FK20405"].FieldEdit(1),
            Module.Fields["FK20014"].FieldEdit(1)
        );
    }
}
