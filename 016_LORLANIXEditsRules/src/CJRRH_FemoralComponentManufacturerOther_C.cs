/*
 * Rule 24c runs FemoralComponentManufacturerOther_24_4 from the fiscal year's method set at this
 * occurrence. It passes FK41005's FieldEdits() before FK41004's, in the positional order the
 * callee expects. A null set skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentManufacturerOther_C : cEdit
{
    public CJRRH_FemoralComponentManufacturerOther_C (IModule module, bool externalOccurrence) : base (module, "24c", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther_24_4 (messages, occurrenceNumber, Module.Fields["FK41005"].FieldEdits(), Module.Fields["FK41004"].FieldEdits());
    }
}
