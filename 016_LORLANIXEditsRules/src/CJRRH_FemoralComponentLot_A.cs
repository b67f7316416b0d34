/*
 * Rule 26a runs FemoralComponentLot_26_1 from the fiscal year's method set on FK41007's
 * FieldEdits() at this occurrence. A null set from CJRR_EditMethodFactory skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentLot_A : cEdit
{
    public CJRRH_FemoralComponentLot_A (IModule module, bool externalOccurrence) : base (module, "26a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentLot_26_1 (messages, occurrenceNumber, Module.Fields["FK41007"].FieldEdits());
    }
}
