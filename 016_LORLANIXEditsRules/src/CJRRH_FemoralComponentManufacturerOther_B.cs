/*
 * Rule 24b gets the record's fiscal-year method set from CJRR_EditMethodFactory. It runs
 * FemoralComponentManufacturerOther_24_2 on FK41005's FieldEdits() for this occurrence, and the
 * call is skipped on null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentManufacturerOther_B : cEdit
{
    public CJRRH_FemoralComponentManufacturerOther_B (IModule module, bool externalOccurrence) : base (module, "24b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther_24_2 (messages, occurrenceNumber, Module.Fields["FK41005"].FieldEdits());
    }
}
