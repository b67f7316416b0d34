/*
 * Defines edit "05 04 51". InstitutionTo_05_04_51 receives FK20404 and FK20405, with no province
 * setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionTo_05_04_51 : cEdit
{
    public SDS_InstitutionTo_05_04_51(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "05 04 51", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // The FiscalYear picks the implementation. A null factory result leaves Validate doing
        // nothing.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.InstitutionTo_05_04_51(
            messages,
            Module.Fields["FK20404"].FieldEdit(1),
            Module.Fields["FK20405"].FieldEdit(1)
        );
    }
}
