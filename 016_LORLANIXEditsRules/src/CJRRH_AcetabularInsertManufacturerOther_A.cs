/*
 * Rule 60a gets the fiscal-year method set from CJRR_EditMethodFactory. It runs
 * AcetabularInsertManufacturerOther_60_1 on FK41305's FieldEdits() at this occurrence, and no
 * check runs when the set is null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertManufacturerOther_A : cEdit
{
    public CJRRH_AcetabularInsertManufacturerOther_A (IModule module, bool externalOccurrence) : base (module, "60a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertManufacturerOther_60_1 (messages, occurrenceNumber, Module.Fields["FK41305"].FieldEdits());
    }
}
