/*
 * Rule 62b runs AcetabularInsertLot_62_2 from the record's fiscal-year method set on FK41307's
 * FieldEdits() for this occurrence. The null-conditional call skips a missing set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertLot_B : cEdit
{
    public CJRRH_AcetabularInsertLot_B (IModule module, bool externalOccurrence) : base (module, "62b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertLot_62_2 (messages, occurrenceNumber, Module.Fields["FK41307"].FieldEdits());
    }
}
