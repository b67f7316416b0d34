/*
 * Runs edit 03 31 05A by passing FK20121 as FieldEdit(1) to the method set chosen for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_IndigenousIdentity_03_31_05A : cEdit
{
    public SDS_IndigenousIdentity_03_31_05A(IModule module, bool externalOccurrence) : base(module, "03 31 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the check, and FK20121 is then not looked up.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.IndigenousIdentity_03_31_05A(messages,
            Module.Fields["FK20121"].FieldEdit(1));
    }
}
