/*
 * Defines edit "05 02 05". Validate sends FK20403 alone to DischargeTime_05_02_05 on the
 * FiscalYear's method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeTime_05_02_05 : cEdit
{
    public SDS_DischargeTime_05_02_05(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 02 05", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // If the factory returns null, no check runs.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeTime_05_02_05(
            messages,
            Module.Fields["FK20403"].FieldEdit(1)
        );
    }
}
