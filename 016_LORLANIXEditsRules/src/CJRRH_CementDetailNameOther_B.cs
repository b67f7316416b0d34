/*
 * Rule 73b runs CementDetailNameOther_72_2 from the record's fiscal-year method set on FK41405's
 * FieldEdits() for this occurrence. The call is skipped when the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailNameOther_B : cEdit
{
    public CJRRH_CementDetailNameOther_B (IModule module, bool externalOccurrence) : base (module, "73b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailNameOther_72_2 (messages, occurrenceNumber, Module.Fields["FK41405"].FieldEdits());
    }
}
