/*
 * Rule 24a gets the fiscal-year method set from CJRR_EditMethodFactory. It runs
 * FemoralComponentManufacturerOther_24_1 on FK41005's FieldEdits() at this occurrence, and a null
 * set means nothing is reported.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentManufacturerOther_A : cEdit
{
    public CJRRH_FemoralComponentManufacturerOther_A (IModule module, bool externalOccurrence) : base (module, "24a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther_24_1 (messages, occurrenceNumber, Module.Fields["FK41005"].FieldEdits());
    }
}
