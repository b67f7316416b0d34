/*
 * Rule 36a runs FemoralHeadManufacturerOther_36_1 from the fiscal year's method set on FK41105's
 * FieldEdits() at this occurrence. When CJRR_EditMethodFactory returns null, nothing is reported.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadManufacturerOther_A : cEdit
{
    public CJRRH_FemoralHeadManufacturerOther_A (IModule module, bool externalOccurrence) : base (module, "36a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturerOther_36_1 (messages, occurrenceNumber, Module.Fields["FK41105"].FieldEdits());
    }
}
