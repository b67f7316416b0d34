/*
 * Rule 62a runs AcetabularInsertLot_62_1 from the fiscal year's method set on FK41307's
 * FieldEdits() at this occurrence. A null set from CJRR_EditMethodFactory skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertLot_A : cEdit
{
    public CJRRH_AcetabularInsertLot_A (IModule module, bool externalOccurrence) : base (module, "62a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertLot_62_1 (messages, occurrenceNumber, Module.Fields["FK41307"].FieldEdits());
    }
}
