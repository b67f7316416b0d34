/*
 * Defines edit "05 02 51". DischargeTime_05_02_51 gets FK20403, FK20402, FK20302 and FK20303 in
 * that order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeTime_05_02_51 : cEdit
{
    public SDS_DischargeTime_05_02_51(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 02 51", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // All four fields are read through FieldEdit(1) before the call. A null object for the
        // FiscalYear means the method is never reached.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeTime_05_02_51(
            messages,
            Module.Fields["FK20403"].FieldEdit(1),
            Module.Fields["FK20402"].FieldEdit(1),
            Module.Fields["FK20302"].FieldEdit(1),
            Module.Fields["FK20303"].FieldEdit(1)
        );
    }
}
