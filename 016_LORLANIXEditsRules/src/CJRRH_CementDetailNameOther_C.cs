/*
 * Rule 73c runs CementDetailNameOther_72_4 from the fiscal year's method set at this occurrence.
 * It passes FK41405's FieldEdits() first and FK41404's second, and the callee relies on that
 * order. A null set skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailNameOther_C : cEdit
{
    public CJRRH_CementDetailNameOther_C (IModule module, bool externalOccurrence) : base (module, "73c", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailNameOther_72_4 (messages, occurrenceNumber, Module.Fields["FK41405"].FieldEdits(), Module.Fields["FK41404"].FieldEdits());
    }
}
