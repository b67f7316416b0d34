/*
 * Defines edit "04 15 55". It passes the same four fields in the same order as 04 15 54, namely
 * FK20309, FK20310, FK20302 and FK20303, to WaitTimeInED_04_15_55.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_WaitTimeInED_04_15_55 : cEdit
{
    public SDS_WaitTimeInED_04_15_55(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 15 55", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Only the called method and the code string differ from 04 15 54. A null from Create
        // skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.WaitTimeInED_04_15_55(
            messages,
            Module.Fields["FK20309"].FieldEdit(1),
            Module.Fields["FK20310"].FieldEdit(1),
            Module.Fields["FK20302"].FieldEdit(1),
            Module.Fields["FK20303"].FieldEdit(1)
        );
    }
}
