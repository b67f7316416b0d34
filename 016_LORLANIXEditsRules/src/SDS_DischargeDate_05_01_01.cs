/*
 * Defines edit "05 01 01". Validate sends FK20402 alone to DischargeDate_05_01_01, chosen by the
 * record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDate_05_01_01 : cEdit
{
    public SDS_DischargeDate_05_01_01(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 01 01", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // If Create yields null, nothing is checked.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDate_05_01_01(
            messages,
            Module.Fields["FK20402"].FieldEdit(1)
        );
    }
}
