/*
 * Rule 36c runs FemoralHeadManufacturerOther_36_4 from the fiscal year's method set at this
 * occurrence. It passes FK41105's FieldEdits() first and FK41104's second, and the callee relies
 * on that order. A null set skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadManufacturerOther_C : cEdit
{
    public CJRRH_FemoralHeadManufacturerOther_C (IModule module, bool externalOccurrence) : base (module, "36c", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturerOther_36_4 (messages, occurrenceNumber, Module.Fields["FK41105"].FieldEdits(), Module.Fields["FK41104"].FieldEdits());
    }
}
