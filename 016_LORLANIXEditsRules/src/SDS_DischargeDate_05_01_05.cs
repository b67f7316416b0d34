/*
 * Defines edit "05 01 05". The widest date check in this set hands five fields, FK20402, FK20403,
 * FK20302, FK20303 and FK20306, to DischargeDate_05_01_05.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DischargeDate_05_01_05 : cEdit
{
    public SDS_DischargeDate_05_01_05(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 01 05", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The order shown must match the method's parameters. A null from Create for this
        // FiscalYear skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.DischargeDate_05_01_05(
            messages,
            Module.Fields["FK20402"].FieldEdit(1),
            Module.Fields["FK20403"].FieldEdit(1),
            Module.Fields["FK20302"].FieldEdit(1),
            Module.Fields["FK20303"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
