/*
 * Rule 36b runs FemoralHeadManufacturerOther_36_2 from the record's fiscal-year method set on
 * FK41105's FieldEdits() for this occurrence. The call is skipped when the factory yields null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadManufacturerOther_B : cEdit
{
    public CJRRH_FemoralHeadManufacturerOther_B (IModule module, bool externalOccurrence) : base (module, "36b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturerOther_36_2 (messages, occurrenceNumber, Module.Fields["FK41105"].FieldEdits());
    }
}
