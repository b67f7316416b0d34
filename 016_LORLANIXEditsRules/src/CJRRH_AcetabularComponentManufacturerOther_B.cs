/*
 * Rule 48b picks the fiscal-year method set through CJRR_EditMethodFactory. It runs
 * AcetabularComponentManufacturerOther_48_2 on FK41205's FieldEdits() for this occurrence, and the
 * check is skipped when the factory yields null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentManufacturerOther_B : cEdit
{
    public CJRRH_AcetabularComponentManufacturerOther_B (IModule module, bool externalOccurrence) : base (module, "48b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentManufacturerOther_48_2 (messages, occurrenceNumber, Module.Fields["FK41205"].FieldEdits());
    }
}
