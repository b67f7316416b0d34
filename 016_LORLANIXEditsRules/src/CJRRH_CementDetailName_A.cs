/*
 * Rule 72a runs CementDetailName_71_I from the record's fiscal-year method set on FK41404's
 * FieldEdits() at this occurrence. A null set skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailName_A : cEdit
{
    public CJRRH_CementDetailName_A (IModule module, bool externalOccurrence) : base (module, "72a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailName_71_I (messages, occurrenceNumber, Module.Fields["FK41404"].FieldEdits());
    }
}
