/*
 * Rule 73a runs CementDetailNameOther_72_1 from the fiscal year's method set on FK41405's
 * FieldEdits() at this occurrence. When CJRR_EditMethodFactory returns null, nothing is reported.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailNameOther_A : cEdit
{
    public CJRRH_CementDetailNameOther_A (IModule module, bool externalOccurrence) : base (module, "73a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailNameOther_72_1 (messages, occurrenceNumber, Module.Fields["FK41405"].FieldEdits());
    }
}
