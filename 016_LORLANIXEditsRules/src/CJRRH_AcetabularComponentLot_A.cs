/*
 * Rule 50a runs AcetabularComponentLot_50_1 from the fiscal year's method set on FK41207's
 * FieldEdits() at this occurrence. The null-conditional call skips it if no set exists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentLot_A : cEdit
{
    public CJRRH_AcetabularComponentLot_A (IModule module, bool externalOccurrence) : base (module, "50a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentLot_50_1 (messages, occurrenceNumber, Module.Fields["FK41207"].FieldEdits());
    }
}
