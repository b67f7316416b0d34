/*
 * Defines edit "05 02 16". It takes the same single field, FK20403, as 05 02 05, but calls
 * DischargeTime_05_02_16.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeTime_05_02_16 : cEdit
{
    public SDS_DischargeTime_05_02_16(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 02 16", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null factory result skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeTime_05_02_16(
            messages,
            Module.Fields["FK20403"].FieldEdit(1)
        );
    }
}
