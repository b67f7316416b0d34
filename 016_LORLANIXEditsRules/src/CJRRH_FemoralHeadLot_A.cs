/*
 * Rule 38a runs FemoralHeadLot_38_1 from the fiscal year's method set on FK41107's FieldEdits() at
 * this occurrence. A null set from the factory skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadLot_A : cEdit
{
    public CJRRH_FemoralHeadLot_A (IModule module, bool externalOccurrence) : base (module, "38a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadLot_38_1 (messages, occurrenceNumber, Module.Fields["FK41107"].FieldEdits());
    }
}
