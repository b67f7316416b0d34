/*
 * Runs edit 03 32 05A by passing FK20122 as FieldEdit(1) to the method set chosen for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_RacializedGroups_03_32_05A : cEdit
{
    public SDS_RacializedGroups_03_32_05A(IModule module, bool externalOccurrence) : base(module, "03 32 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the check, and FK20122 is then not looked up.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RacializedGroups_03_32_05A(messages,
            Module.Fields["FK20122"].FieldEdit(1));
    }
}
