/*
 * Rule 48a picks the record's fiscal-year method set through CJRR_EditMethodFactory. It runs
 * AcetabularComponentManufacturerOther_48_1 on FK41205's FieldEdits() at this occurrence, and a
 * null set means nothing is reported.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentManufacturerOther_A : cEdit
{
    public CJRRH_AcetabularComponentManufacturerOther_A (IModule module, bool externalOccurrence) : base (module, "48a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentManufacturerOther_48_1 (messages, occurrenceNumber, Module.Fields["FK41205"].FieldEdits());
    }
}
