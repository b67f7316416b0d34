/*
 * Defines edit "04 15 54". WaitTimeInED_04_15_54 receives FK20309, FK20310, FK20302 and FK20303,
 * the same four fields and order as 04 13 17a.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_WaitTimeInED_04_15_54 : cEdit
{
    public SDS_WaitTimeInED_04_15_54(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 15 54", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Each field is read with FieldEdit(1). A null method object for the record's FiscalYear
        // means no check runs.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.WaitTimeInED_04_15_54(
            messages,
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20310"].FieldEdit(1),
            Module.Fields["FK20302"].FieldEdit(1),
            Module.Fields["FK20303"].FieldEdit(1)
        );
    }
}
