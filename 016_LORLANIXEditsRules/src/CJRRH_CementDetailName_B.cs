/*
 * Rule 72b runs CementDetailName_71_1 from the fiscal year's method set on FK41404's FieldEdits()
 * for this occurrence. Nothing runs if the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailName_B : cEdit
{
    public CJRRH_CementDetailName_B (IModule module, bool externalOccurrence) : base (module, "72b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailName_71_1 (messages, occurrenceNumber, Module.Fields["FK41404"].FieldEdits());
    }
}
