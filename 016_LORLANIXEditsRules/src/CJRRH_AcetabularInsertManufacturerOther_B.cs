/*
 * Rule 60b gets the record's fiscal-year method set from CJRR_EditMethodFactory. It runs
 * AcetabularInsertManufacturerOther_60_2 on FK41305's FieldEdits() for this occurrence, and a null
 * set skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertManufacturerOther_B : cEdit
{
    public CJRRH_AcetabularInsertManufacturerOther_B (IModule module, bool externalOccurrence) : base (module, "60b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertManufacturerOther_60_2 (messages, occurrenceNumber, Module.Fields["FK41305"].FieldEdits());
    }
}
