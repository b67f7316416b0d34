/*
 * Rule 75a runs CementDetailLot_74_1 from the fiscal year's method set on FK41407's FieldEdits()
 * at this occurrence. A null set from CJRR_EditMethodFactory skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailLot_A : cEdit
{
    public CJRRH_CementDetailLot_A (IModule module, bool externalOccurrence) : base (module, "75a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailLot_74_1 (messages, occurrenceNumber, Module.Fields["FK41407"].FieldEdits());
    }
}
