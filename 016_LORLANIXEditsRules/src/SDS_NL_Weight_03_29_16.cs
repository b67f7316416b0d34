/*
 * Runs edit 03 29 16NL by handing FK20014, FK20120 and FK20306, each through FieldEdit(1), to the
 * method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_NL_Weight_03_29_16 : cEdit
{
    public SDS_NL_Weight_03_29_16(IModule module, bool externalOccurrence) : base(module, "03 29 16NL", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the check, and the three field lookups are then not evaluated.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_Weight_03_29_16(messages,
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK20120"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1));
    }
}
