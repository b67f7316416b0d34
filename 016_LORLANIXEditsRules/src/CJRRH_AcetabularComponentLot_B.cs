/*
 * Rule 50b runs AcetabularComponentLot_50_2 from the fiscal year's method set on FK41207's
 * FieldEdits() for this occurrence. If the factory returns null, no check runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentLot_B : cEdit
{
    public CJRRH_AcetabularComponentLot_B (IModule module, bool externalOccurrence) : base (module, "50b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentLot_50_2 (messages, occurrenceNumber, Module.Fields["FK41207"].FieldEdits());
    }
}
